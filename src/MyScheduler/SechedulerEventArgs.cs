/*
 * Carries one scheduler item's ID, date, title and IHashObject to click handlers. Only code in
 * this assembly can create it, through the internal constructor.
 */
namespace MyScheduler {
	
	public class SechedulerEventArgs : System.EventArgs {
		
		internal SechedulerEventArgs(string shedulerID, System.DateTime date, string title, Carpa.Collections.IHashObject scheduler) {
			this.date = date;
			this.shedulerID = shedulerID;
			this.title = title;
			this.scheduler = scheduler;
		}
		
		private System.DateTime date;
		public System.DateTime Date { 
			get { return this.date; }
			set { this.date = value; }
		}
		
		private string shedulerID;
		public string ShedulerID { 
			get { return this.shedulerID; }
			set { this.shedulerID = value; }
		}
		
		private string title;
		public string Title { 
			get { return this.title; }
			set { this.title = value; }
		}
		
		/// <summary>
		/// Not set by the constructor, so it stays null unless something assigns it. All properties
		/// are writable on the single instance that every subscriber of one raise receives.
		/// </summary>
		private string content;
		public string Content { 
			get { return this.content; }
			set { this.content = value; }
		}
		
		private Carpa.Collections.IHashObject scheduler;
		public Carpa.Collections.IHashObject Scheduler { 
			get { return this.scheduler; }
			set { this.scheduler = value; }
		}
		
	}
	
	
}

/*
 * Shows a scheduler label that reports single and double left clicks, each carrying the ID, date,
 * title and IHashObject stored on it. The constructor hands OnDoubleClick to a DoubleClickHelper.
 * Every left-button press first raises ShedulerClick and then forwards the press to that helper,
 * which decides when OnDoubleClick runs.
 */
namespace MyScheduler.Primitives {
	
	
	public sealed class ShedulerLabel : Carpa.Windows.Controls.Label {
		
		private DoubleClickHelper doubleClickHelper;
		
		public ShedulerLabel() {
			this.doubleClickHelper = new DoubleClickHelper(this, new System.Windows.Input.MouseButtonEventHandler(this.OnDoubleClick));
		}
		
		private void OnDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e) {
			// The handler is read once into a local, so the null check and the call use the same
			// delegate.
			System.EventHandler<SechedulerEventArgs> eventHandler = this.DoubleShedulerClick;
			if ((eventHandler != null)) {
				eventHandler(this, new SechedulerEventArgs(this.ShedulerID, this.ShedulerDate, this.Title, this.Scheduler));
			}
		}
		
		public event System.EventHandler<SechedulerEventArgs> ShedulerClick;
		
		public event System.EventHandler<SechedulerEventArgs> DoubleShedulerClick;
		
		private System.DateTime shedulerDate;
		public System.DateTime ShedulerDate { 
			get { return this.shedulerDate; }
			set { this.shedulerDate = value; }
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
		
		private Carpa.Collections.IHashObject scheduler;
		public Carpa.Collections.IHashObject Scheduler { 
			get { return this.scheduler; }
			set { this.scheduler = value; }
		}
		
		protected override void OnMouseLeftButtonDown(System.Windows.Input.MouseButtonEventArgs e) {
			base.OnMouseLeftButtonDown(e);
			if ((this.ShedulerClick != null)) {
				this.ShedulerClick(this, new SechedulerEventArgs(this.ShedulerID, this.ShedulerDate, this.Title, this.Scheduler));
			}
			// Forwarded after ShedulerClick, so ShedulerClick is raised for this press before the
			// helper sees it.
			this.doubleClickHelper.DoMouseLeftButtonDown(e);
		}
	}
}

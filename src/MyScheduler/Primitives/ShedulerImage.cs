/*
 * Shows a small clickable scheduler icon: a 15 by 15 image that grows to 18 by 18 while the
 * pointer moves over it and returns to 15 by 15 when the pointer leaves. A left-button press
 * raises ShedulerClick with a SechedulerEventArgs built from the four stored properties, which the
 * owner must set beforehand.
 */
namespace MyScheduler.Primitives {
	
	
	public sealed class ShedulerImage : System.Windows.Controls.Image {
		
		public ShedulerImage() {
			base.Width = 15;
			base.Height = 15;
		}
		
		/// <summary>
		/// The arguments are built at press time from the current property values, and nothing is
		/// built when there is no subscriber.
		/// </summary>
		protected override void OnMouseLeftButtonDown(System.Windows.Input.MouseButtonEventArgs e) {
			base.OnMouseLeftButtonDown(e);
			if ((this.ShedulerClick != null)) {
				this.ShedulerClick(this, new SechedulerEventArgs(this.ShedulerID, this.ShedulerDate, this.Title, this.Scheduler));
			}
		}
		
		protected override void OnMouseMove(System.Windows.Input.MouseEventArgs e) {
			base.OnMouseMove(e);
			base.Width = 18;
			base.Height = 18;
		}
		
		protected override void OnMouseLeave(System.Windows.Input.MouseEventArgs e) {
			base.OnMouseLeave(e);
			base.Width = 15;
			base.Height = 15;
		}
		
		public event System.EventHandler<SechedulerEventArgs> ShedulerClick;
		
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
	}
}

namespace MyScheduler.Primitives
{
    /// <summary>
    /// The image element that <see cref="ShedulerImage"/> sizes and hovers.
    /// </summary>
    public class A8_ImageFrame : System.Windows.Controls.Image
    {
    }
}

// The app's image resources. The original art is not in the source, so each entry is a blank
// placeholder image of the usual icon size.
namespace MideVio.Properties
{
    internal static class Resources
    {
        private static Bitmap Placeholder() => new Bitmap(32, 32);

        internal static Bitmap AgentConnection => Placeholder();
        internal static Bitmap Destination => Placeholder();
        internal static Bitmap Job => Placeholder();
        internal static Bitmap Logo_PSR => Placeholder();
        internal static Bitmap Service => Placeholder();
        internal static Bitmap Setting => Placeholder();
        internal static Bitmap Source => Placeholder();
        internal static Bitmap Tickting => Placeholder();
        internal static Bitmap add => Placeholder();
        internal static Bitmap black_info => Placeholder();
        internal static Bitmap check => Placeholder();
        internal static Bitmap dash => Placeholder();
        internal static Bitmap date => Placeholder();
        internal static Bitmap delet => Placeholder();
        internal static Bitmap diagnostics => Placeholder();
        internal static Bitmap edit => Placeholder();
        internal static Bitmap files => Placeholder();
        internal static Bitmap hide => Placeholder();
        internal static Bitmap icons8_processing_66 => Placeholder();
        internal static Bitmap logout => Placeholder();
        internal static Bitmap remote => Placeholder();
        internal static Bitmap show => Placeholder();
        internal static Bitmap uncheck => Placeholder();
        internal static Bitmap user_circle => Placeholder();
        internal static Bitmap warning => Placeholder();
    }
}

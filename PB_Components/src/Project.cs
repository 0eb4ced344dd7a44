namespace PB_Components
{
    /// <summary>
    /// Values the controls and the screens share. It is a plain class so that the desktop app's
    /// holders of the same values can derive from it and read them under their own names.
    /// </summary>
    public class Project
    {
        /// <summary>
        /// Font family of every control and screen.
        /// </summary>
        public const string Project_Font = "Open Sans";

        /// <summary>
        /// What a combo box shows while nothing is picked.
        /// </summary>
        public const string Combobox_SelectItem = "Select item";
    }
}

using MideVio.Properties;

namespace MideVio.Views.UserControls;

public partial class UcPasswordTextBox : UserControl
{
    public UcPasswordTextBox()
    {
        InitializeComponent();
        Load += delegate
        {
            Height -= 1;
            Height += 1; //بدلیل اینکه تصویر ریسایز نمیشه 
        };

        picPassword.Image = Images[0];
        txtPassword.EditValueChanged += delegate
        {
            // Any edit masks the text again, even while the eye is held.
            txtPassword.Properties.PasswordChar = '*';
        };

        picPassword.MouseDown += delegate
        {
            if (txtPassword.Properties.PasswordChar == '*')
                txtPassword.Properties.PasswordChar = '\0';
            var currentImageIndex = 1;
            picPassword.Image = Images[currentImageIndex];
        };
        picPassword.MouseUp += delegate
        {
            var currentImageIndex = 0;
            picPassword.Image = Images[currentImageIndex];
            txtPassword.Properties.PasswordChar = '*';
        };

        Resize += delegate
        {
            // Keeps the icon inside the right edge of the text box; 379 − 38 − 3 gives 338.
            var xPoint = txtPassword.Width - picPassword.Width - 3;
            picPassword.Location = new Point(xPoint, 3);
        };
    }

    /// <summary>
    /// Mono scales only the location of a user control with its own AutoScaleMode when the form
    /// around it auto-scales; Windows scales its size as well.
    /// </summary>
    protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
    {
        if (Type.GetType("Mono.Runtime") != null && specified == BoundsSpecified.Location)
            specified = BoundsSpecified.All;
        base.ScaleControl(factor, specified);
    }

    public readonly Image[] Images =
    {
        Resources.show,
        Resources.hide
    };
}

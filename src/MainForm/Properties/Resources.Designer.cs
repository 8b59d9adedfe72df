namespace MainForm.Properties
{
    /// <summary>
    /// The images MainForm.cs shows; blank placeholders in Resources/.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("MainForm.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap form_32
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("form_32")));
            }
        }

        internal static System.Drawing.Bitmap bullet_red
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("bullet_red")));
            }
        }

        internal static System.Drawing.Bitmap blue_hover
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("blue_hover")));
            }
        }

        internal static System.Drawing.Bitmap OrangeRectangle
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("OrangeRectangle")));
            }
        }

        internal static System.Drawing.Bitmap icons8_up_32
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("icons8_up_32")));
            }
        }

        internal static System.Drawing.Bitmap close
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("close")));
            }
        }

        internal static System.Drawing.Bitmap Recycle_icon
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Recycle_icon")));
            }
        }

        internal static System.Drawing.Bitmap Plus_32
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Plus_32")));
            }
        }

        internal static System.Drawing.Bitmap Bell_32
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Bell_32")));
            }
        }

        internal static System.Drawing.Bitmap icons8_smartphone_32
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("icons8_smartphone_32")));
            }
        }
    }
}

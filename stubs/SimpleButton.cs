// Stand-in for DevExpress.XtraEditors.SimpleButton, which no registry here serves: a Windows Forms
// Button whose text takes Appearance.Font while Appearance.Options.UseFont is set.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// This SimpleButton derives from the Windows Forms Button and offers only Appearance.Font and
    /// Options.UseFont, while DevExpress's derives from its own XtraEditors base control with many
    /// more appearance settings.
    /// </summary>
    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; private set; }

        public class AppearanceObject
        {
            readonly Button owner;
            Font font;

            public AppearanceObject(Button owner)
            {
                this.owner = owner;
                Options = new AppearanceOptions(this);
            }

            public AppearanceOptions Options { get; private set; }

            public Font Font
            {
                get { return font; }
                set { font = value; Apply(); }
            }

            internal void Apply()
            {
                owner.Font = Options.UseFont ? font : null;
            }
        }

        public class AppearanceOptions
        {
            readonly AppearanceObject appearance;
            bool useFont;

            public AppearanceOptions(AppearanceObject appearance)
            {
                this.appearance = appearance;
            }

            public bool UseFont
            {
                get { return useFont; }
                set { useFont = value; appearance.Apply(); }
            }
        }
    }
}

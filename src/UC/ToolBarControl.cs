/*
 * A row of buttons of one toolbar type: the VIDEO toolbar of the main window or the Video
 * player's toolbar. A click raises ButtonClicked with the button's type.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using GaltaRio.Lib.DI_LibBAL.Utility;

namespace GaltaRio.UC.DI_UCToolbarControl
{
    /// <summary>
    /// Builds a row of button-styled check boxes for one toolbar type and reports each click
    /// through ButtonClicked, with the ButtonTypes value kept in the button's Tag. Type and
    /// ButtonSpacing are read only when LoadToolBarControl runs, so they must be set before it;
    /// each call clears the old buttons and rebuilds the set. The VIDEO type gets twelve captioned
    /// editing buttons, and the Video type gets four small symbol buttons whose full caption moves
    /// to a tooltip. The Buttons dictionary gives callers the built buttons, so they can read or
    /// set their Checked state.
    /// </summary>
    public enum ToolBarType
    {
        VIDEO,
        Video
    }

    /// <summary>
    /// NEW to PRINTIMAGE make up the VIDEO toolbar and Play to Delete the Video toolbar;
    /// LoadToolBarControl adds them in this order.
    /// </summary>
    public enum ButtonTypes
    {
        NEW,
        DELETE,
        EXPORT,
        REMOVE,
        UNDO,
        REDO,
        CROP,
        RESIZE,
        ADDTEXT,
        DRAW,
        BRIGHTNESS,
        PRINTIMAGE,
        Play,
        Pause,
        Stop,
        Delete
    }

    public class ToolBarControl : UserControl
    {
        public delegate void ButtonClickedDelegate(ButtonTypes ButtonType);
        public event ButtonClickedDelegate ButtonClicked;

        private ToolBarType _Type;
        private int _ButtonSpacing;
        private FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
        /// <summary>
        /// Rebuilt together with pnlButtons, so it holds exactly the buttons currently shown, one
        /// per type.
        /// </summary>
        private Dictionary<ButtonTypes, CheckBox> _Buttons = new Dictionary<ButtonTypes, CheckBox>();
        private ToolTip ButtonToolTip = new ToolTip();
        /// <summary>
        /// The player's buttons are small symbols, to fit the width its form leaves them.
        /// </summary>
        private static readonly Dictionary<ButtonTypes, string> PlayerSymbols = new Dictionary<ButtonTypes, string>()
        {
            { ButtonTypes.Play, "\u25B6" }, { ButtonTypes.Pause, "||" }, { ButtonTypes.Stop, "\u25A0" }, { ButtonTypes.Delete, "X" }
        };

        public ToolBarControl()
        {
            pnlButtons.Dock = DockStyle.Fill;
            pnlButtons.WrapContents = false;
            Controls.Add(pnlButtons);
        }

        public ToolBarType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        public int ButtonSpacing
        {
            get { return _ButtonSpacing; }
            set { _ButtonSpacing = value; }
        }

        /// <summary>
        /// The loaded buttons by type; Checked marks the player's current state.
        /// </summary>
        public Dictionary<ButtonTypes, CheckBox> Buttons
        {
            get { return _Buttons; }
        }

        /// <summary>
        /// Builds the buttons of the toolbar's type, all enabled and unchecked.
        /// </summary>
        public void LoadToolBarControl()
        {
            // Empties the row and the dictionary first, so calling this again yields a single set
            // of buttons and Add below meets no duplicate key.
            pnlButtons.Controls.Clear();
            _Buttons.Clear();
            ButtonTypes[] Types;
            if (_Type == ToolBarType.VIDEO)
            {
                Types = new ButtonTypes[] { ButtonTypes.NEW, ButtonTypes.DELETE, ButtonTypes.EXPORT, ButtonTypes.REMOVE, ButtonTypes.UNDO,
                    ButtonTypes.REDO, ButtonTypes.CROP, ButtonTypes.RESIZE, ButtonTypes.ADDTEXT, ButtonTypes.DRAW,
                    ButtonTypes.BRIGHTNESS, ButtonTypes.PRINTIMAGE };
            }
            else
            {
                Types = new ButtonTypes[] { ButtonTypes.Play, ButtonTypes.Pause, ButtonTypes.Stop, ButtonTypes.Delete };
            }
            foreach (ButtonTypes ButtonType in Types)
            {
                CheckBox Btn = new CheckBox();
                Btn.Appearance = Appearance.Button;
                // A click never toggles the button by itself; Checked changes only where code sets
                // it, as Button_Click does for the player states.
                Btn.AutoCheck = false;
                Btn.AutoSize = true;
                Btn.Name = ButtonType.ToString();
                // The caption key is the enum name upper-cased, so Play looks up PLAY.
                Btn.Text = DILanguage.GetLanguageString(ButtonType.ToString().ToUpper());
                if (_Type == ToolBarType.Video)
                {
                    ButtonToolTip.SetToolTip(Btn, Btn.Text);
                    // Only the Video types have symbols, and only the Video toolbar reaches this
                    // lookup.
                    Btn.Text = PlayerSymbols[ButtonType];
                    Btn.AutoSize = false;
                    Btn.Size = new System.Drawing.Size(28, 24);
                    Btn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                }
                Btn.Tag = ButtonType;
                // Half the spacing goes on each side, so neighbouring buttons end up ButtonSpacing
                // apart; integer halving drops an odd remainder, so 5 gives 2 and 2, 4 in all.
                Btn.Margin = new Padding(_ButtonSpacing / 2, 2, _ButtonSpacing / 2, 2);
                Btn.Click += new System.EventHandler(Button_Click);
                pnlButtons.Controls.Add(Btn);
                _Buttons.Add(ButtonType, Btn);
            }
        }

        private void Button_Click(object sender, System.EventArgs e)
        {
            ButtonTypes ButtonType = (ButtonTypes)((CheckBox)sender).Tag;
            // Play, Pause and Stop become checked to show the player's state; nothing here
            // unchecks the button of the previous state.
            if (ButtonType == ButtonTypes.Play || ButtonType == ButtonTypes.Pause || ButtonType == ButtonTypes.Stop)
            {
                ((CheckBox)sender).Checked = true;
            }
            // Skipped when no handler is attached.
            if (ButtonClicked != null)
            {
                ButtonClicked(ButtonType);
            }
        }
    }
}

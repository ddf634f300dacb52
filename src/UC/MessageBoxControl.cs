/*
 * Shows a message of the language file by its key, with the icon and buttons asked for, and
 * returns the button the user pressed.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using GaltaRio.Lib.DI_LibBAL.Utility;

namespace GaltaRio.UC.DI_UCMessageBoxControl
{
    /// <summary>
    /// Shows a modal message whose text is looked up by key in the language file at
    /// XmlLanguageFilePath, falling back to the key itself, with a system icon and one or two
    /// buttons, and returns which button closed it. ShowMsg reads the file on every call, which
    /// also tells it whether to lay the dialog out right to left. It then builds a MessageBoxForm,
    /// shows it and disposes it. Each button keeps its Msg_Buttons value in Tag and writes it to
    /// UserSelection before closing the form.
    /// </summary>
    public enum Msg_IconType
    {
        ICONEXCLAMATION,
        ICONINFORMATION,
        Error,
        Question
    }

    /// <summary>
    /// OK and OKOnly both give a single OK button; only YES_NO and OKCancel give two.
    /// </summary>
    public enum Msg_ButtonType
    {
        YES_NO,
        OK,
        OKOnly,
        OKCancel
    }

    /// <summary>
    /// None is what ShowMsg returns when the dialog is closed without pressing any of its buttons.
    /// </summary>
    public enum Msg_Buttons
    {
        None,
        YES,
        NO,
        OK,
        CANCEL
    }

    public static class MessageBoxControl
    {
        /// <summary>
        /// ShowMsg reads this path on every call, so a change takes effect with the next message.
        /// </summary>
        public static string XmlLanguageFilePath = string.Empty;

        public static Msg_Buttons ShowMsg(string messageKey, Msg_IconType iconType, Msg_ButtonType buttonType)
        {
            bool RTL;
            Dictionary<string, string> Strings = DILanguage.ReadLanguageFile(XmlLanguageFilePath, out RTL);
            string Text;
            if (!Strings.TryGetValue(messageKey, out Text))
            {
                Text = messageKey;
            }
            using (MessageBoxForm Dialog = new MessageBoxForm(Text, iconType, buttonType, RTL))
            {
                Dialog.ShowDialog();
                // Read after ShowDialog returns; it stays None if the user closed the window from
                // its title bar.
                return Dialog.UserSelection;
            }
        }
    }

    /// <summary>
    /// The message's dialog; each button is named after the Msg_Buttons value it returns.
    /// </summary>
    public class MessageBoxForm : Form
    {
        public Msg_Buttons UserSelection = Msg_Buttons.None;

        public MessageBoxForm(string text, Msg_IconType iconType, Msg_ButtonType buttonType, bool rtl)
        {
            Text = DICommon.ApplicationName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 120);
            RightToLeft = rtl ? RightToLeft.Yes : RightToLeft.No;

            PictureBox Picture = new PictureBox();
            Picture.Location = new Point(12, 16);
            Picture.Size = new Size(32, 32);
            Picture.Image = GetIcon(iconType).ToBitmap();
            Controls.Add(Picture);

            Label Message = new Label();
            Message.Location = new Point(56, 16);
            Message.Size = new Size(292, 56);
            Message.Text = text;
            Controls.Add(Message);

            Msg_Buttons[] Buttons;
            switch (buttonType)
            {
                case Msg_ButtonType.YES_NO:
                    Buttons = new Msg_Buttons[] { Msg_Buttons.YES, Msg_Buttons.NO };
                    break;
                case Msg_ButtonType.OKCancel:
                    Buttons = new Msg_Buttons[] { Msg_Buttons.OK, Msg_Buttons.CANCEL };
                    break;
                default:
                    Buttons = new Msg_Buttons[] { Msg_Buttons.OK };
                    break;
            }
            // Right-aligns the buttons, each 73 wide on an 81 pitch: two buttons start at 360 -
            // 162 - 4 = 194 and at 275, so the last ends at 348, 12 pixels from the edge; a single
            // button starts at 275.
            int Left = ClientSize.Width - Buttons.Length * 81 - 4;
            foreach (Msg_Buttons Value in Buttons)
            {
                Button Btn = new Button();
                Btn.Name = Value.ToString();
                // The caption is the language string whose key is the enum name, such as YES or
                // CANCEL.
                Btn.Text = DILanguage.GetLanguageString(Value.ToString());
                Btn.Location = new Point(Left, 84);
                Btn.Size = new Size(73, 23);
                Btn.Tag = Value;
                Btn.Click += delegate(object sender, System.EventArgs e)
                {
                    UserSelection = (Msg_Buttons)((Button)sender).Tag;
                    Close();
                };
                Controls.Add(Btn);
                Left += 81;
            }
        }

        private static Icon GetIcon(Msg_IconType iconType)
        {
            switch (iconType)
            {
                case Msg_IconType.ICONEXCLAMATION:
                    return SystemIcons.Exclamation;
                case Msg_IconType.Error:
                    return SystemIcons.Error;
                case Msg_IconType.Question:
                    return SystemIcons.Question;
                // ICONINFORMATION and any other value get the information icon.
                default:
                    return SystemIcons.Information;
            }
        }
    }
}

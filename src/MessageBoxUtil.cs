using System;
using System.Reflection;
using System.Windows.Forms;

namespace ImageClock
{
    public static class MessageBoxUtil
    {
        public static string InformationTitle { get; set; }
        public static string ErrorTitle { get; set; }
        public static string ConfirmTitle { get; set; }
        public static string QuestionTitle { get; set; }
        public static string AboutTitle { get; set; }

        /// <summary>
        /// Composite format for the about text: {0} receives the product name and {1} the file
        /// version.
        /// </summary>
        public static string VersionFormat { get; set; }

        static MessageBoxUtil()
        {
            InformationTitle = "Information";
            ErrorTitle = "Error";
            ConfirmTitle = "Confirm";
            QuestionTitle = "Question";
            AboutTitle = "";

            VersionFormat = "{0} version {1}";
        }

        public static void ShowInformationDialog( string message )
        {
            MessageBox.Show( message, InformationTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
        }

        public static void ShowErrorDialog( string message )
        {
            MessageBox.Show( message, ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error );
        }

        public static DialogResult ShowOKCancelDialog( string message )
        {
            // Overloads without a default button make the first button, OK or Yes, the default.
            return ShowOKCancelDialog( message, MessageBoxDefaultButton.Button1 );
        }

        public static DialogResult ShowOKCancelDialog( string message, MessageBoxDefaultButton defaultButton )
        {
            return MessageBox.Show( message, ConfirmTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, defaultButton );
        }

        public static DialogResult ShowYesNoDialog( string message )
        {
            return ShowYesNoDialog( message, MessageBoxDefaultButton.Button1 );
        }

        public static DialogResult ShowYesNoDialog( string message, MessageBoxDefaultButton defaultButton )
        {
            return MessageBox.Show( message, QuestionTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, defaultButton );
        }

        public static void ShowAboutDialog()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            text.AppendFormat( VersionFormat, GetAttribute<AssemblyProductAttribute>( assembly ).Product, GetAttribute<AssemblyFileVersionAttribute>( assembly ).Version );
            text.AppendLine();
            text.AppendLine( GetAttribute<AssemblyCopyrightAttribute>( assembly ).Copyright );
            // The about dialog uses the information icon and AboutTitle as its caption.
            MessageBox.Show( text.ToString(), AboutTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
        }

        private static T GetAttribute<T>( Assembly assembly ) where T : Attribute
        {
            object[] attributes = assembly.GetCustomAttributes( typeof( T ), false );
            // Returns null when the assembly has no attribute of type T; otherwise returns the
            // first one found.
            if ( attributes == null || attributes.Length == 0 )
            {
                return null;
            }

            return attributes[0] as T;
        }
    }
}

/*
 * Read-only viewer for the log file. On Load it puts the file's text into memoBox; it leaves the
 * box empty when the file is missing and shows the exception's type, message and source for any
 * other read error. On Shown it scrolls to the end, then to the last "Time: " marker if the text
 * has one.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Cobra.Base;
using Cobra.Context;
using Cobra.Util;


namespace CalendarTray
{
    public partial class ErrorLogViewer : Cobra.Base.ViewerBase
    {
        #region Constructor

        public ErrorLogViewer()
        {
            InitializeComponent();
        }

        #endregion

        #region Private Event Methods

        private void ErrorLogViewer_Load(object sender, EventArgs e)
        {
            memoBox.Text = string.Empty;
            fileNameLabel.Text = Cobra.Context.CApplicationContext.LogFileName;

            try
            {
                memoBox.Text = File.ReadAllText(Cobra.Context.CApplicationContext.LogFileName);
            }
            catch (FileNotFoundException)
            {
                //Nincs ilyen fájl
            }
            catch (Exception ex)
            {
                StringBuilder sb = new StringBuilder();

                sb.AppendLine("Type: " + ex.GetType().ToString());
                sb.AppendLine("Message: " + ex.Message);
                sb.AppendLine("Source: " + ex.Source);

                memoBox.Text = sb.ToString();
            }
        }

        private void ErrorLogViewer_Shown(object sender, EventArgs e)
        {
            // Scrolling to the end first leaves the view there when LastIndexOf finds no marker
            // and returns -1.
            memoBox.SelectionStart = memoBox.TextLength;
            memoBox.ScrollToCaret();
            int i = memoBox.Text.LastIndexOf("Time: ");
            if (i < 0) return;
            memoBox.SelectionStart = i;
            memoBox.ScrollToCaret();
        }
        #endregion

    }
}

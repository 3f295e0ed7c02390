using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;


namespace ExamJet.Windows.UI.Utils.TaskDialogEx
{
    /// <summary>
    /// Hidden from the designer toolbox. Wraps a VistaTaskDialog so it can be shown through
    /// CommonDialog.ShowDialog, which passes the owner handle to RunDialog.
    /// </summary>
    [ToolboxItem(false)]
    public class VistaTaskDialogCommonDialog : CommonDialog
    {


        #region Members

        private VistaTaskDialog _taskDialog;
        private int _taskDialogResult;
        private bool _verificationFlagCheckedResult;

        #endregion

        #region Constructor

        public VistaTaskDialogCommonDialog(VistaTaskDialog taskDialog)
        {
            // Every member uses _taskDialog without a null check, so it is rejected here.
            if (taskDialog == null)
                throw new ArgumentNullException("taskDialog");

            _taskDialog = taskDialog;
        }
        #endregion

        #region Properties

        public VistaTaskDialog TaskDialog
        {
            get
            {
                return _taskDialog;
            }
        }

        /// <summary>
        /// Holds the button id from the last RunDialog call, or 0 before any show. Reset leaves it
        /// unchanged.
        /// </summary>
        public int TaskDialogResult
        {
            get
            {
                return _taskDialogResult;
            }
        }

        public bool VerificationFlagCheckedResult
        {
            get
            {
                return _verificationFlagCheckedResult;
            }
        }

        #endregion

        #region Overrides of System.Windows.Forms.CommonDialog

        ///<summary>
        ///Resets all properties to their default values.
        ///</summary>
        public override void Reset()
        {
            _taskDialog.Reset();
        }

        ///<summary>
        ///Specifies a common dialog box.
        ///</summary>
        ///
        ///<returns>
        ///False if the dialog was cancelled or closed, otherwise true.
        ///</returns>
        ///
        ///<param name="hwndOwner">A value that represents the window handle of the owner window for the common dialog box. </param>
        protected override bool RunDialog(IntPtr hwndOwner)
        {
            // ShowDialog maps true to DialogResult.OK, so every button except Cancel reports OK.
            // Callers tell those buttons apart through TaskDialogResult.
            _taskDialogResult = _taskDialog.Show(hwndOwner, out _verificationFlagCheckedResult);

            // Just check if the user push the Cancel button or the close button
            return (_taskDialogResult != (int)VistaTaskDialogResult.Cancel);
        }

        #endregion

    }


}

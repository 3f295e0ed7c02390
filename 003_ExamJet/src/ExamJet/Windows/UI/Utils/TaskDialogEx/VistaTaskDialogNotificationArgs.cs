/*
 * A plain mutable holder for the data of one task-dialog notification: the notification kind plus
 * the values that may come with it. Each property reads or writes only its own backing field, with
 * no checks or side effects. Fields that do not apply to a given notification keep their defaults
 * (zero, false or null) unless set.
 */
namespace ExamJet.Windows.UI.Utils.TaskDialogEx
{
    public class VistaTaskDialogNotificationArgs
    {
        #region Members

        private VistaTaskDialogNotification _notification;
        private int _buttonId;
        /// <summary>
        /// Null until set, and the setter accepts null without checking.
        /// </summary>
        private string _hyperlink;
        /// <summary>
        /// Unsigned, so it cannot hold a negative count; it starts at zero.
        /// </summary>
        private uint _timerTickCount;
        private bool _verificationFlagChecked;
        private bool _expanded;

        #endregion

        #region Constructor

        /// <summary>
        /// Leaves every field at its default, so callers fill in properties after construction.
        /// </summary>
        public VistaTaskDialogNotificationArgs()
        {
        }
        #endregion

        #region Properties

        public VistaTaskDialogNotification Notification
        {
            get
            {
                return _notification;
            }
            set
            {
                _notification = value;
            }
        }

        public int ButtonId
        {
            get
            {
                return _buttonId;
            }
            set
            {
                _buttonId = value;
            }
        }

        public string Hyperlink
        {
            get
            {
                return _hyperlink;
            }
            set
            {
                _hyperlink = value;
            }
        }

        public uint TimerTickCount
        {
            get
            {
                return _timerTickCount;
            }
            set
            {
                _timerTickCount = value;
            }
        }

        public bool VerificationFlagChecked
        {
            get
            {
                return _verificationFlagChecked;
            }
            set
            {
                _verificationFlagChecked = value;
            }
        }

        public bool Expanded
        {
            get
            {
                return _expanded;
            }
            set
            {
                _expanded = value;
            }
        }

        #endregion

    }


}

/*
 * View model for the About window, exposing five label strings as properties that raise
 * PropertyChanged when set. The backing fields are static, so every instance reads and writes the
 * same values.
 */
using System;
using System.Windows;
using System.Xml.Serialization;

namespace SyteVia.ViewModels
{
    public class AboutViewModel : BaseViewModel
    {
        /// <summary>
        /// A value set through one instance is seen by all others. Only the instance whose setter
        /// ran raises PropertyChanged, so bindings on other instances do not refresh until they
        /// read the property again.
        /// </summary>
        private static string aboutLabelText;
        private static string aboutSyteViaLabelText;
        private static string aboutAllRightsReservedLabelText;
        private static string aboutVersionLabelText;
        /// <summary>
        /// This is the only label with an initial value; the others stay null until set.
        /// </summary>
        private static string aboutSetVersionLabelText = "1.0.9.6";

        /// <summary>
        /// Nothing to set up, since all state lives in the static fields.
        /// </summary>
        public AboutViewModel()
        { 
        
        }

        /// <summary>
        /// 关于
        /// </summary>
        public string AboutLabelText
        {
            get
            {
                return aboutLabelText;
            }
            set
            {
                aboutLabelText = value;
                OnPropertyChanged("AboutLabelText");
            }
        }

        /// <summary>
        /// SyteVia®
        /// </summary>
        public string AboutSyteViaLabelText
        {
            get
            {
                return aboutSyteViaLabelText;
            }
            set
            {
                aboutSyteViaLabelText = value;
                OnPropertyChanged("AboutSyteViaLabelText");
            }
        }

        /// <summary>
        /// All rights reserved.
        /// </summary>
        public string AboutAllRightsReservedLabelText
        {
            get
            {
                return aboutAllRightsReservedLabelText;
            }
            set
            {
                aboutAllRightsReservedLabelText = value;
                OnPropertyChanged("AboutAllRightsReservedLabelText");
            }
        }

        /// <summary>
        /// Version:
        /// </summary>
        public string AboutVersionLabelText
        {
            get
            {
                return aboutVersionLabelText;
            }
            set
            {
                aboutVersionLabelText = value;
                OnPropertyChanged("AboutVersionLabelText");
            }
        }

        /// <summary>
        /// Set Version
        /// </summary>
        public string AboutSetVersionLabelText
        {
            get
            {
                return aboutSetVersionLabelText;
            }
            set
            {
                aboutSetVersionLabelText = value;
                // Raised on this instance only, although the new value is shared by every
                // instance.
                OnPropertyChanged("AboutSetVersionLabelText");
            }
        }
    }
}

/*
 * Backs a file-name settings dialog with notifying properties for its texts and check boxes.
 * Checking the date box disables the name grid and checking the prefix box enables it. Clearing
 * either box leaves the grid as it was, so the last box set to true decides. GetScanName writes
 * the chosen name into the first entry of the main view model's save-name list and selects it.
 * Copy transfers the four user choices onto another instance.
 */
using System;
using SyteVia.Services;

namespace SyteVia.ViewModels
{
    public class FileNameSettingsViewModel : BaseViewModel
    {
        public string FileNameSettingsLabelText
        {
            get { return fileNameSettingsLabelText; }
            set
            {
                fileNameSettingsLabelText = value;
                this.OnPropertyChanged("FileNameSettingsLabelText");
            }
        }
        public string FileNameSettingsNameFormatText
        {
            get { return fileNameSettingsNameFormatText; }
            set
            {
                fileNameSettingsNameFormatText = value;
                this.OnPropertyChanged("FileNameSettingsNameFormatText");
            }
        }
        /// <summary>
        /// PropertyChanged fires before the grid change. Setting false leaves
        /// FileNameSettingsGridIsEnabled untouched.
        /// </summary>
        public bool DateCheckBoxChecked
        {
            get { return dateCheckBoxChecked; }
            set
            {
                dateCheckBoxChecked = value;
                this.OnPropertyChanged("DateCheckBoxChecked");
                if (value == true)
                {
                    this.FileNameSettingsGridIsEnabled = false;
                }
            }
        }
        public string DateCheckBoxText
        {
            get { return dateCheckBoxText; }
            set
            {
                dateCheckBoxText = value;
                this.OnPropertyChanged("DateCheckBoxText");
            }
        }
        /// <summary>
        /// This mirrors DateCheckBoxChecked. Only a true value changes the grid, here enabling it.
        /// </summary>
        public bool PrefixCheckBoxChecked
        {
            get { return prefixCheckBoxChecked; }
            set
            {
                prefixCheckBoxChecked = value;
                this.OnPropertyChanged("PrefixCheckBoxChecked");
                if (value == true)
                {
                    this.FileNameSettingsGridIsEnabled = true;
                }
            }
        }
        public string PrefixCheckBoxText
        {
            get { return prefixCheckBoxText; }
            set
            {
                prefixCheckBoxText = value;
                this.OnPropertyChanged("PrefixCheckBoxText");
            }
        }
        public bool OverwriteFilesCheckBoxChecked
        {
            get { return overwriteFilesCheckBoxChecked; }
            set
            {
                overwriteFilesCheckBoxChecked = value;
                this.OnPropertyChanged("OverwriteFilesCheckBoxChecked");
            }
        }
        public string OverwriteFilesCheckBoxText
        {
            get { return overwriteFilesCheckBoxText; }
            set
            {
                overwriteFilesCheckBoxText = value;
                this.OnPropertyChanged("OverwriteFilesCheckBoxText");
            }
        }

        public string FileNameSettingsOKButtonText
        {
            get { return fileNameSettingsOKButtonText; }
            set
            {
                fileNameSettingsOKButtonText = value;
                this.OnPropertyChanged("FileNameSettingsOKButtonText");
            }
        }

        public string FileNameSettingsCancelButtonText
        {
            get { return fileNameSettingsCancelButtonText; }
            set
            {
                fileNameSettingsCancelButtonText = value;
                this.OnPropertyChanged("FileNameSettingsCancelButtonText");
            }
        }

        public string FileNameSettingsTextBoxText
        {
            get { return fileNameSettingsTextBoxText; }
            set
            {
                fileNameSettingsTextBoxText = value;
                this.OnPropertyChanged("FileNameSettingsTextBoxText");
            }
        }

        /// <summary>
        /// GetScanName appends this text directly after FileNameSettingsTextBoxText when the date
        /// option is off.
        /// </summary>
        public string FileNameSettingsTextBlackText
        {
            get { return fileNameSettingsTextBlackText; }
            set
            {
                fileNameSettingsTextBlackText = value;
                this.OnPropertyChanged("FileNameSettingsTextBlackText");
            }
        }

        public bool FileNameSettingsGridIsEnabled
        {
            get { return fileNameSettingsGridIsEnabled; }
            set
            {
                fileNameSettingsGridIsEnabled = value;
                this.OnPropertyChanged("FileNameSettingsGridIsEnabled");
            }
        }

        /// <summary>
        /// Plain auto-property, so changes raise no PropertyChanged.
        /// </summary>
        public bool IsCancelOrOK { get; set; }

        /// <summary>
        /// In date mode the name is a 14-digit local timestamp, year first on a 24-hour clock, from
        /// a single DateTime.Now read. Otherwise it is the text box text plus
        /// FileNameSettingsTextBlackText, so "Scan" and "_01" give "Scan_01". Entry 0 is replaced
        /// only when the list is non-empty.
        /// </summary>
        public void GetScanName( MainViewModel mainViewModel)
        {
            if (this.DateCheckBoxChecked)
            {
                DateTime dateTime = DateTime.Now;
                // Every part comes from the same captured dateTime, so the parts cannot straddle a
                // second boundary. The result equals the "yyyyMMddHHmmss" format.
                string day = dateTime.ToString("yyyy") + dateTime.ToString("MM")
+ dateTime.ToString("dd") + dateTime.ToString("HH") + dateTime.ToString("mm")
+ dateTime.ToString("ss");
                if (mainViewModel.FileSaveSettingsViewModel.FileSaveSettingsFileNameList.Count > 0)
                {
                    mainViewModel.FileSaveSettingsViewModel.FileSaveSettingsFileNameList[0] = day;
                }

            }
            else
            {
                if (mainViewModel.FileSaveSettingsViewModel.FileSaveSettingsFileNameList.Count > 0)
                {
                    mainViewModel.FileSaveSettingsViewModel.FileSaveSettingsFileNameList[0] = this.FileNameSettingsTextBoxText + this.FileNameSettingsTextBlackText;
                }
            }
            // Selection is set to 0 even when the list is empty and nothing was written.
            mainViewModel.FileSaveSettingsViewModel.FileSaveSettingsFileNameComboBoxSelected = 0;
        }

        /// <summary>
        /// Copies only the date, prefix, overwrite and name-text values; label texts and
        /// FileNameSettingsTextBlackText are not copied. The assignments go through the target's
        /// setters, so its grid state follows them. With both boxes checked, the grid ends enabled
        /// because the prefix value is assigned second. Returns the argument itself, and a null
        /// argument throws.
        /// </summary>
        public FileNameSettingsViewModel Copy(FileNameSettingsViewModel fileNameSettingsViewModel)
        {
            if (this != null)
            {
                fileNameSettingsViewModel.DateCheckBoxChecked = this.DateCheckBoxChecked;
                fileNameSettingsViewModel.PrefixCheckBoxChecked = this.PrefixCheckBoxChecked;
                fileNameSettingsViewModel.FileNameSettingsTextBoxText = this.FileNameSettingsTextBoxText;
                fileNameSettingsViewModel.OverwriteFilesCheckBoxChecked = this.OverwriteFilesCheckBoxChecked;
            }

            return fileNameSettingsViewModel;
        }


        /// <summary>
        /// Backing fields for the properties above. Assigning one directly skips PropertyChanged
        /// and the grid side effects.
        /// </summary>
        string fileNameSettingsLabelText;
        string fileNameSettingsNameFormatText;
        bool dateCheckBoxChecked;
        string dateCheckBoxText;
        bool prefixCheckBoxChecked;
        string prefixCheckBoxText;
        bool overwriteFilesCheckBoxChecked;
        string overwriteFilesCheckBoxText;
        string fileNameSettingsOKButtonText;
        string fileNameSettingsCancelButtonText;
        string fileNameSettingsTextBoxText;
        string fileNameSettingsTextBlackText;
        bool fileNameSettingsGridIsEnabled;
    }
}

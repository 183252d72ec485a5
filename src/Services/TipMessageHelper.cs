/*
 * Shows the application's prompt and warning dialogs. Every method but one reads its localized
 * texts from the shared MainModel.SettingModel, builds a message from them and passes it to
 * Method.GetPromptBox with a title, an icon path and button labels, then returns that call's bool.
 * Single-button prompts pass null for the first label and OK for the second, while two-button
 * prompts pass OK and Cancel and set the second flag to true. ContinueScanEndScanMessageBox
 * instead shows a reusable ContinuousScanningWindow and returns an int read from its view model.
 */
using System;
using System.Windows;

namespace SyteVia.Services
{
    using SyteVia.ViewModels;
    using SyteVia.Models;
    using SyteVia.Views;

    public class TipMessageHelper
    {
        /// <summary>
        /// only ok button 
        /// </summary>
        /// <returns></returns>
        public static bool CannotComunicateMeaageBox()
        {
            // The TWAIN session is closed before the dialog appears, so it is already closed
            // whatever the user answers.
            TWAINProcessHelper.CloseTWAIN();
            MainModel model = MainModel.SettingModel;
            // Joins the four texts with CRLF so that each reason appears on its own line.
            return Method.GetPromptBox(model.Progress, model.CannotCommunicate + "\r\n" + model.MakeSureTheScanner + "\r\n" + model.MakeSureTheUSB + "\r\n" + model.MakeSureThatTheCorrect, true, false, "\\Resouces\\error icon_48x48.png", null, model.OK);
        }

        /// <summary>
        /// Application has already exists the Page Gear
        /// </summary>
        /// <returns></returns>
        public static bool PageGearAreadyExists()
        {
            MainModel model = MainModel.SettingModel;
            return Method.GetPromptBox(model.SyteVia, model.IsCoverage, true, true, "\\Resouces\\warning icon_48x48.png", model.OK, model.Cancel);
        }

        /// <summary>
        /// delete the tool
        /// </summary>
        /// <returns></returns>
        public static bool PageGearDelete(MainViewModel mainViewModel)
        {
            MainModel model = MainModel.SettingModel;
            // Places the current scan setting name between the two delete texts, spaced as
            // FirstLabelDelete, name, TailLabelDelete.
            return Method.GetPromptBox(model.SyteVia, model.FirstLabelDelete + " " + mainViewModel.ScanSettingsViewModel.ScanSettingNameTextBoxText + " " + model.TailLabelDelete,true, true, "\\Resouces\\warning icon_48x48.png", model.OK, model.Cancel);
        }

        /// <summary>
        /// rename the tool
        /// </summary>
        /// <returns></returns>
        public static bool PageGearRename(MainViewModel mainViewModel)
        {
            MainModel model = MainModel.SettingModel;
            return Method.GetPromptBox(model.SyteVia, model.Rename + " " + mainViewModel.ScanSettingsViewModel.ScanSettingNameTextBoxText + " " + model.TailLabelRenameTool, true, true, "\\Resouces\\warning icon_48x48.png", model.OK, model.Cancel);
        }

        /// <summary>
        /// OutOfRane PromptMessageBox
        /// </summary>
        /// <returns></returns>
        public static bool OutOfRangeMeaageBox(double dWidthPixel,double dHeightPixel)
        {
            MainModel model = MainModel.SettingModel;
            // Casting to int truncates, so 2480.9 by 3507.2 is shown as 2480 x 3507.
            return Method.GetPromptBox(model.Warning, model.PromptInformation + " " + ((int)dWidthPixel).ToString() + " x " + ((int)dHeightPixel).ToString() + " " + model.PromptInformations, true, false, "\\Resouces\\warning icon_48x48.png", null, model.OK);
        }

        /// <summary>
        /// when thumbnail has not checked by the user.
        /// </summary>
        /// <returns></returns>
        public static bool NoThumbnailCheckMeaageBox()
        {
            MainModel model = MainModel.SettingModel;
            return Method.GetPromptBox(model.Warning, model.ThumbnailWarnings, true, false, "\\Resouces\\warning icon_48x48.png", null, model.OK);
        }
        /// <summary>
        /// get the specified number
        /// </summary>
        /// <returns></returns>
        public static bool GetSpecifiedNumber()
        {
            MainModel model = MainModel.SettingModel;
            return Method.GetPromptBox(model.Warning, model.MoreThanMaximum, true, false, "\\Resouces\\warning icon_48x48.png", null, model.OK);
        }

        /// <summary>
        /// Holds one window that is reused across calls. It is created when first needed and stays
        /// set afterwards unless reassigned.
        /// </summary>
        public static ContinuousScanningWindow CurrentContinuousScanningWindow { set; get; }

        /// <summary>
        /// showDialog each loop, return the result.
        /// </summary>
        /// <returns></returns>
        public static int ContinueScanEndScanMessageBox()
        {
            // When no window exists yet, it is created on the calling thread, which makes that
            // thread the window's dispatcher thread.
            if(CurrentContinuousScanningWindow == null)
            {
                CurrentContinuousScanningWindow = new ContinuousScanningWindow();
            }

            int nResult = 0;
            // Invoke runs the delegate synchronously on the window's dispatcher thread, and
            // ShowDialog blocks until the window closes, so nResult is already set when the method
            // returns.
            CurrentContinuousScanningWindow.Dispatcher.Invoke(new Action(() => {
                // The window's DataContext is expected to be a MainViewModel. Result is read from
                // its ContinuousScanningViewModel only after the dialog has closed.
                MainViewModel mainViewModel = CurrentContinuousScanningWindow.DataContext as MainViewModel;
                ContinuousScanningViewModel continuousScanningViewModel = mainViewModel.ContinuousScanningViewModel;
                CurrentContinuousScanningWindow.ShowDialog();
                nResult = continuousScanningViewModel.Result;}));
            
            return nResult;
        }

        /// <summary>
        /// the OCR not install.
        /// </summary>
        /// <returns></returns>
        public static bool OCRNotInstalledMessageBox()
        {
             MainModel model = MainModel.SettingModel;
             return Method.GetPromptBox(model.Warning, model.OCRinitializationFiled, true, false, "\\Resouces\\warning icon_48x48.png", null, model.OK);
        }

        /// <summary>
        /// Does the user want to save the file when the user cancel the continuous scanning
        /// </summary>
        /// <returns></returns>
        public static bool IsSaveTheFileWhenCancelInContinuousScanning()
        {
            MainModel model = MainModel.SettingModel;
            return Method.GetPromptBox(model.ScanningProcess, model.ScanCancelToSave, true, true, "\\Resouces\\warning icon_48x48.png", model.OK, model.Cancel);
        }

        /// <summary>
        /// is special character
        /// </summary>
        /// <returns></returns>
        public static bool IsSpecialCharacter()
        {
            MainModel model = MainModel.SettingModel;
            // Appends a second line to the localized text that lists the disallowed characters.
            return Method.GetPromptBox(model.Warning, model.SpecialCharacter + "\r\n \\ / : * ? \" < > |", true, false, "\\Resouces\\warning icon_48x48.png", null, model.OK);
        }

        /// <summary>
        /// is long
        /// </summary>
        /// <returns></returns>
        public static bool IsLong()
        {
            MainModel model = MainModel.SettingModel;
            return Method.GetPromptBox(model.Warning, model.Long, true, false, "\\Resouces\\warning icon_48x48.png", null, model.OK);
        }
    }
}

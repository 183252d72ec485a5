/*
 * Drives the main window of a scanning application. It keeps the child view models for each
 * settings panel and popup, along with the texts, tooltips and enabled states the window binds to.
 * It also turns the chosen scan settings into the tagIMAGEPARAMETERS array given to the scanner.
 * Almost every property is backed by a static field, so all instances share one state and Instance
 * marks the newest. Assigning Model copies one language's strings into all child view models.
 * UpdateUI refreshes preview, dialogs, output size, curves, units and rotation in a fixed order,
 * and GetParameter uses PreviewType to decide which rectangles become scan jobs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using IxneLia_TWAIN;
using IxneLia_TWAIN.Services;

using SyteVia.Models;
using SyteVia.Controls.ManualRect;
using SyteVia.Framework;
using SyteVia.Services;
using SyteVia.Commands;

namespace SyteVia.ViewModels
{
	public class MainViewModel : BaseViewModel
	{
        #region Properties
		
        /// <summary>
        /// Each constructor call stores the newest instance here. Most backing fields are static,
        /// so an older instance and a newer one read and write the same values either way.
        /// </summary>
        public static MainViewModel Instance { get; set; }

        /// <summary>
        /// These folder paths are resolved once per instance at construction. They come from the
        /// current user's Documents and Pictures special folders and from
        /// GetSystemIcon.GetMspaintPath.
        /// </summary>
        public string documentsPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        public string picturesPath = System.Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
        public string drawingPath = GetSystemIcon.GetMspaintPath();

        /// <summary>
        /// The constructor replaces these starting values before they are passed to PaperSizeModel,
        /// so editing them here alone does not change the paper limits.
        /// </summary>
        private double maxPaperSizeWidth = 11.7;
        private double maxPaperSizeHeight = 16.6;


        /// <summary>
        /// Preview mode shared by all instances. 0 means the single preview image with manual
        /// cropping frames, and any other value routes preview updates to the thumbnail list.
        /// GetParameter builds frames only for 0 and 1, so any other value yields no scan areas
        /// once an image exists.
        /// </summary>
        private static double previewType = 0;
        /// <summary>
        /// The HWND source, the data-source window name and the TWAIN flag are static, so they
        /// describe one connection for the whole process. EnableButton reads the window name to
        /// decide whether the folder button is shown.
        /// </summary>
        private static HwndSource currentHwndSource;
        private static string currentDSWindowName;
        private static bool isTWAINDS = false;
        
        public MainViewModel()
        {
            // Each construction replaces Instance, but the static child view models and backing
            // fields are not recreated. A second instance therefore works on the first one's state
            // rather than a fresh copy.
            Instance = this;

            // These values override the field initializers and become the limits handed to
            // PaperSizeModel.InitMaxPaperSize, together with a third argument of 1.
            this.MaxPaperSizeWidth = 11.98;
            this.MaxPaperSizeHeight = 16.8;

            SyteVia.Models.PaperSizeModel.InitMaxPaperSize(MaxPaperSizeWidth, MaxPaperSizeHeight, 1);           
        }

        public double MaxPaperSizeWidth
        {
            get
            {
                return maxPaperSizeWidth;
            }
            set
            {
                maxPaperSizeWidth = value;
            }
        }
        public double MaxPaperSizeHeight
        {
            get
            {
                return maxPaperSizeHeight;
            }
            set
            {
                maxPaperSizeHeight = value;
            }
        }

        public double PreviewType
        {
            get
            {
                return previewType;
            }
            set
            {
                previewType = value;
            }
        }
        /// <summary>
        /// Unlike its neighbours, this is a plain instance auto-property, so each MainViewModel
        /// instance keeps its own value and no change notification is raised.
        /// </summary>
        public int ImagePreviewScanSizeSelected { get; set; }


        #region RectParameterModel
        /// <summary>
        /// Parameter set used when nothing has been previewed. GetParameter scans the whole paper
        /// with it, and UpdateCurrentRectParameter falls back to it. It must stay declared above
        /// currentRectParameter: static initializers run in text order, and moving it below would
        /// leave currentRectParameter null at start.
        /// </summary>
        private static RectParameterModel noPreviewRectParameter = new RectParameterModel();
        public RectParameterModel NoPreviewRectParameter
        {
            get
            {
                return noPreviewRectParameter;
            }
            set
            {
                // Replacing this object does not move currentRectParameter, which still points at
                // the object captured during type initialization until UpdateCurrentRectParameter
                // runs again.
                noPreviewRectParameter = value;
            }
        }

        /// <summary>
        /// The parameter set the settings panels currently show and edit. UpdateAllPreview,
        /// UpdatePreview and UpateOutputInfo read it, and UpdateCurrentRectParameter reassigns it
        /// from whichever preview is in use.
        /// </summary>
        public static RectParameterModel currentRectParameter = noPreviewRectParameter;

        /// <summary>
        /// Setting this raises no change notification. Callers that switch frames should use
        /// UpdateCurrentRectParameter so the panels are refreshed from the new set.
        /// </summary>
        public RectParameterModel CurrentRectParameter
        {
            get
            {
                return currentRectParameter;
            }
            set
            {
                currentRectParameter = value;
            }
        }
        
        #endregion 

		/// <summary>
		/// Static backing means every instance and every caller of Instance see one shared window
		/// source; assigning it from any instance affects all of them.
		/// </summary>
		public HwndSource CurrentHwndSource
		{
			get
			{
				return currentHwndSource;
			}
			set
			{
				currentHwndSource = value;
			}
		}

        public string CurrentDSWindowName
        {
            get
            {
                return currentDSWindowName;
            }
            set
            {
                currentDSWindowName = value;
            }
        }

        public bool IsTWAINDS
        {
            get
            {
                return isTWAINDS;
            }
            set
            {
                isTWAINDS = value;
            }
        }

		#region ViewModel 对象
        /// <summary>
        /// Child view models are created once at type initialization and shared through static
        /// fields. The Model setter writes localized strings into each one, and the static
        /// ConvertToImageParameter reads the resolution list from scanSettingsViewModel directly,
        /// without going through an instance.
        /// </summary>
        private static ScanSettingsViewModel scanSettingsViewModel = new ScanSettingsViewModel();
        public ScanSettingsViewModel ScanSettingsViewModel 
		{ 
			get 
			{ 
				return scanSettingsViewModel; 
			}
			set 
			{ 
				scanSettingsViewModel = value;
				// Replacing a child view model raises a change so window bindings move to the new
				// object. Because the field is static, other instances see the replacement too,
				// but only this instance raises the notification.
				OnPropertyChanged("ScanSettingsViewModel");
			}
		}

        private static ImageProcessingViewModel imageProcessingViewModel = new ImageProcessingViewModel();
        public ImageProcessingViewModel ImageProcessingViewModel
		{ 
			get 
			{ 
				return imageProcessingViewModel; 
			}
			set 
			{ 
				imageProcessingViewModel = value;
				OnPropertyChanged("ImageProcessingViewModel");
			}
		}

        private static PageSettingViewModel pageSettingViewModel = new PageSettingViewModel();
        public PageSettingViewModel PageSettingViewModel
		{ 
			get 
			{ 
				return pageSettingViewModel; 
			}
			set 
			{ 
				pageSettingViewModel = value;
				OnPropertyChanged("PageSettingViewModel");
			}
		}

        #region Popup

        /// <summary>
        /// Popup dialog view models follow the same pattern: one static object each, filled with
        /// texts by the Model setter and replaceable with notification.
        /// </summary>
        private static ColorAdjustViewModel colorAdjustViewModel = new ColorAdjustViewModel();
        public ColorAdjustViewModel ColorAdjustViewModel
        {
            get
            {
                return colorAdjustViewModel;
            }
            set
            {
                colorAdjustViewModel = value;
                OnPropertyChanged("ColorAdjustViewModel");
            }
        }

        private static BrightnessViewModel brightnessViewModel = new BrightnessViewModel();
        public BrightnessViewModel BrightnessViewModel
        {
            get
            {
                return brightnessViewModel;
            }
            set
            {
                brightnessViewModel = value;
                OnPropertyChanged("BrightnessViewModel");
            }
        }

        private static ToneCurveSettingsViewModel toneCurveSettingsViewModel = new ToneCurveSettingsViewModel();
        public ToneCurveSettingsViewModel ToneCurveSettingsViewModel
        {
            get
            {
                return toneCurveSettingsViewModel;
            }
            set
            {
                toneCurveSettingsViewModel = value;
                OnPropertyChanged("ToneCurveSettingsViewModel");
            }
        }

        private static BWThresholdSettingsViewModel bWThresholdSettingsViewModel = new BWThresholdSettingsViewModel();
        public BWThresholdSettingsViewModel BWThresholdSettingsViewModel
        {
            get
            {
                return bWThresholdSettingsViewModel;
            }
            set
            {
                bWThresholdSettingsViewModel = value;
                OnPropertyChanged("BWThresholdSettingsViewModel");
            }
        }

        private static ColorDropoutViewModel colorDropoutViewModel = new ColorDropoutViewModel();
        public ColorDropoutViewModel ColorDropoutViewModel
        {
            get
            {
                return colorDropoutViewModel;
            }
            set
            {
                colorDropoutViewModel = value;
                OnPropertyChanged("ColorDropoutViewModel");
            }
        }

        private static FileSaveSettingsViewModel fileSaveSettingsViewModel = new FileSaveSettingsViewModel();
        public FileSaveSettingsViewModel FileSaveSettingsViewModel
        {
            get
            {
                return fileSaveSettingsViewModel;
            }
            set
            {
                fileSaveSettingsViewModel = value;
                OnPropertyChanged("FileSaveSettingsViewModel");
            }
        }

        private static CustomSizeSettingViewModel customSizeSettingViewModel = new CustomSizeSettingViewModel();
        public CustomSizeSettingViewModel CustomSizeSettingViewModel
        {
            get
            {
                return customSizeSettingViewModel;
            }
            set
            {
                customSizeSettingViewModel = value;
                OnPropertyChanged("CustomSizeSettingViewModel");
            }
        }

        private static SelectApplicationViewModel selectApplicationViewModel = new SelectApplicationViewModel();
        public SelectApplicationViewModel SelectApplicationViewModel
        {
            get
            {
                return selectApplicationViewModel;
            }
            set
            {
                selectApplicationViewModel = value;
                OnPropertyChanged("SelectApplicationViewModel");
            }
        }

        private static SelectSaveInViewModel selectSaveInViewModel = new SelectSaveInViewModel();
        public SelectSaveInViewModel SelectSaveInViewModel
        {
            get
            {
                return selectSaveInViewModel;
            }
            set
            {
                selectSaveInViewModel = value;
                OnPropertyChanged("SelectSaveInViewModel");
            }
        }

        private static ContinuousScanningViewModel continuousScanningViewModel = new ContinuousScanningViewModel();
        public ContinuousScanningViewModel ContinuousScanningViewModel
        {
            get
            {
                return continuousScanningViewModel;
            }
            set
            {
                continuousScanningViewModel = value;
                OnPropertyChanged("ContinuousScanningViewModel");
            }
        }

        private static ProgressBarViewModel progressBarViewModel = new ProgressBarViewModel();
        public ProgressBarViewModel ProgressBarViewModel
        {
            get
            {
                return progressBarViewModel;
            }
            set
            {
                progressBarViewModel = value;
                OnPropertyChanged("ProgressBarViewModel");
            }
        }

        private static FileNameSettingsViewModel fileNameSettingsViewModel = new FileNameSettingsViewModel();
        public FileNameSettingsViewModel FileNameSettingsViewModel
        {
            get
            {
                return fileNameSettingsViewModel;
            }
            set
            {
                fileNameSettingsViewModel = value;
                OnPropertyChanged("FileNameSettingsViewModel");
            }
        }

        private static AboutViewModel aboutViewModel = new AboutViewModel();
        public AboutViewModel AboutViewModel
        {
            get
            {
                return aboutViewModel;
            }
            set
            {
                aboutViewModel = value;
                OnPropertyChanged("AboutViewModel");
            }
        }
        #endregion
	
		/// <summary>
		/// The preview view model holds the previewed bitmap, the native image pointers and the
		/// parallel frame lists that UpdateAllPreview and GetParameter walk by index.
		/// </summary>
		private static ImagePreviewViewModel imagePreviewViewModel = new ImagePreviewViewModel();
		public ImagePreviewViewModel ImagePreviewViewModel
		{ 
			get 
			{ 
				return imagePreviewViewModel; 
			}
			set 
			{ 
				imagePreviewViewModel = value;
				OnPropertyChanged("ImagePreviewViewModel");
			}
		}

		/// <summary>
		/// The thumbnail view model supplies the item list, the current selection index and
		/// per-item angles used when PreviewType is not 0.
		/// </summary>
		private static ThumbnailPreviewViewModel thumbnailPreviewViewModel = new ThumbnailPreviewViewModel();
		public ThumbnailPreviewViewModel ThumbnailPreviewViewModel
		{ 
			get 
			{ 
				return thumbnailPreviewViewModel; 
			}
			set 
			{ 
				thumbnailPreviewViewModel = value;
				OnPropertyChanged("ThumbnailPreviewViewModel");
			}
		}

        private static PromptBoxViewModel promptBoxViewModel = new PromptBoxViewModel();
        public PromptBoxViewModel PromptBoxViewModel
        {
            get
            {
                return promptBoxViewModel;
            }
            set
            {
                promptBoxViewModel = value;
                OnPropertyChanged("PromptBoxViewModel");
            }
        }
		#endregion

        /// <summary>
        /// An instance field, unlike most neighbours. EnableButton switches it together with the
        /// main buttons, so the window cannot be closed while the buttons are locked.
        /// </summary>
        private bool mainWindowCloseIsEnabled = true;
        public bool MainWindowCloseIsEnabled
        {
            get
            {
                return mainWindowCloseIsEnabled;
            }
            set
            {
                mainWindowCloseIsEnabled = value;
                OnPropertyChanged("MainWindowCloseIsEnabled");
            }
        }

        /// <summary>
        /// Name of the scanner currently in use; its setter also derives the data-source variant
        /// stored below.
        /// </summary>
        private static string currentScannerType;
        public string CurrentScannerType
        {
            get
            {
                return currentScannerType;
            }
            set
            {
                currentScannerType = value;
                // Every new scanner type also rewrites CurrentScannerType4DS as the same text with
                // a fixed suffix appended. A value assigned directly to CurrentScannerType4DS
                // lasts only until the type is set again. A null type yields just the suffix,
                // because string concatenation treats null as empty.
                this.CurrentScannerType4DS = value + "20180202";
                OnPropertyChanged("CurrentScannerType");
            }
        }

        private static string currentScannerType4DS;
        public string CurrentScannerType4DS
        {
            get
            {
                return currentScannerType4DS;
            }
            set
            {
                currentScannerType4DS = value;
                OnPropertyChanged("CurrentScannerType4DS");
            }
        }

        private static bool mainLanguagePopupIsOpen;
        public bool MainLanguagePopupIsOpen
        {
            get
            {
                return mainLanguagePopupIsOpen;
            }
            set
            {
                mainLanguagePopupIsOpen = value;
                OnPropertyChanged("MainLanguagePopupIsOpen");
            }
        }


        /// <summary>
        /// The English and Chinese label fields are static, while the Japanese, French, Dutch,
        /// German and Polish ones below are instance fields. Those start null in a new instance
        /// until Model is assigned to it.
        /// </summary>
        private static string mainLangeuageENComboBoxText;
        public string MainLangeuageENComboBoxText
        {
            get
            {
                return mainLangeuageENComboBoxText;
            }
            set
            {
                mainLangeuageENComboBoxText = value;
                OnPropertyChanged("MainLangeuageENComboBoxText");
            }
        }

        private static string mainLanguageCNComboBoxText;
        public string MainLangeuageCNComboBoxText
        {
            get
            {
                return mainLanguageCNComboBoxText;
            }
            set
            {
                mainLanguageCNComboBoxText = value;
                OnPropertyChanged("MainLangeuageCNComboBoxText");
            }
        }
        private string mainLangeuageJPComboBoxText;
        public string MainLangeuageJPComboBoxText
        {
            get
            {
                return mainLangeuageJPComboBoxText;
            }
            set
            {
                mainLangeuageJPComboBoxText = value;
                OnPropertyChanged("MainLangeuageJPComboBoxText");
            }
        }
        private string mainLangeuageFRComboBoxText;
        public string MainLangeuageFRComboBoxText
        {
            get
            {
                return mainLangeuageFRComboBoxText;
            }
            set
            {
                mainLangeuageFRComboBoxText = value;
                OnPropertyChanged("MainLangeuageFRComboBoxText");
            }
        }
        private string mainLangeuageNLComboBoxText;
        public string MainLangeuageNLComboBoxText
        {
            get
            {
                return mainLangeuageNLComboBoxText;
            }
            set
            {
                mainLangeuageNLComboBoxText = value;
                OnPropertyChanged("MainLangeuageNLComboBoxText");
            }
        }
        private string mainLangeuageDEComboBoxText;
        public string MainLangeuageDEComboBoxText
        {
            get
            {
                return mainLangeuageDEComboBoxText;
            }
            set
            {
                mainLangeuageDEComboBoxText = value;
                OnPropertyChanged("MainLangeuageDEComboBoxText");
            }
        }
        private string mainLangeuagePLComboBoxText;
        public string MainLangeuagePLComboBoxText
        {
            get
            {
                return mainLangeuagePLComboBoxText;
            }
            set
            {
                mainLangeuagePLComboBoxText = value;
                OnPropertyChanged("MainLangeuagePLComboBoxText");
            }
        }

        /// <summary>
        /// Index of the selected language entry. It is static, so the selection survives across
        /// instances and is shared with Instance.
        /// </summary>
        private static int mainLanguageListBoxSelected;
        public int MainLanguageListBoxSelected
        {
            get
            {
                return mainLanguageListBoxSelected;
            }
            set
            {
                mainLanguageListBoxSelected = value;
                OnPropertyChanged("MainLanguageListBoxSelected");
            }
        }

        /// <summary>
        /// Open state of the about popup, shared across instances through its static field.
        /// </summary>
        private static bool mainAboutInfoPopupIsOpen;
        public bool MainAboutInfoPopupIsOpen
        {
            get
            {
                return mainAboutInfoPopupIsOpen;
            }
            set
            {
                mainAboutInfoPopupIsOpen = value;
                OnPropertyChanged("MainAboutInfoPopupIsOpen");
            }
        }

        #region MainButton内容
        /// <summary>
        /// Main button captions. The Model setter writes them when the language changes, and their
        /// static fields make every instance show the same language.
        /// </summary>
        private static string mainDefaultsButtonText;
        public string MainDefaultsButtonText
        {
            get
            {
                return mainDefaultsButtonText;
            }
            set
            {
                mainDefaultsButtonText = value;
                OnPropertyChanged("MainDefaultsButtonText");
            }
        }

        private static string mainCloseButtonText;
        public string MainCloseButtonText
        {
            get
            {
                return mainCloseButtonText;
            }
            set
            {
                mainCloseButtonText = value;
                OnPropertyChanged("MainCloseButtonText");
            }
        }

        private static string mainPreviewButtonText;
        public string MainPreviewButtonText
        {
            get
            {
                return mainPreviewButtonText;
            }
            set
            {
                mainPreviewButtonText = value;
                OnPropertyChanged("MainPreviewButtonText");
            }
        }

        private static string mainScanButtonText;
        public string MainScanButtonText
        {
            get
            {
                return mainScanButtonText;
            }
            set
            {
                mainScanButtonText = value;
                OnPropertyChanged("MainScanButtonText");
            }
        }

        private static string mainHelpButtonText;
        public string MainHelpButtonText
        {
            get
            {
                return mainHelpButtonText;
            }
            set
            {
                mainHelpButtonText = value;
                OnPropertyChanged("MainHelpButtonText");
            }
        }

        private static string mainAboutButtonText;
        public string MainAboutButtonText
        {
            get
            {
                return mainAboutButtonText;
            }
            set
            {
                mainAboutButtonText = value;
                OnPropertyChanged("MainAboutButtonText");
            }
        }

        #endregion

        #region 右边浏览窗口
        /// <summary>
        /// This field is left at the enum default, which is Visibility.Visible. The list box panel
        /// below starts Hidden, so the preview panel is what first appears.
        /// </summary>
        private static Visibility mainPreviewStackPanelVisibility;
        public Visibility MainPreviewStackPanelVisibility
        {
            get
            {
                return mainPreviewStackPanelVisibility;
            }
            set
            {
                mainPreviewStackPanelVisibility = value;
                OnPropertyChanged("MainPreviewStackPanelVisibility");
            }
        }

        private static Visibility mainListBoxStackPanelVisibility = Visibility.Hidden;
        public Visibility MainListBoxStackPanelVisibility
        {
            get
            {
                return mainListBoxStackPanelVisibility;
            }
            set
            {
                mainListBoxStackPanelVisibility = value;
                OnPropertyChanged("MainListBoxStackPanelVisibility");
            }
        }

        /// <summary>
        /// Tooltip texts for the preview toolbar. All of them are written by the Model setter, so
        /// each one stays null until a MainModel is assigned.
        /// </summary>
        private static string mainSwitchThumbnailListBoxButtonTip;
        public string MainSwitchThumbnailListBoxButtonTip
        {
            get
            {
                return mainSwitchThumbnailListBoxButtonTip;
            }
            set
            {
                mainSwitchThumbnailListBoxButtonTip = value;
                OnPropertyChanged("MainSwitchThumbnailListBoxButtonTip");
            }
        }

        private static string mainClearsPreviewAreaButtonTip;
        public string MainClearsPreviewAreaButtonTip
        {
            get
            {
                return mainClearsPreviewAreaButtonTip;
            }
            set
            {
                mainClearsPreviewAreaButtonTip = value;
                OnPropertyChanged("MainClearsPreviewAreaButtonTip");
            }
        }

        private static string mainSelectscanningAreaButtonTip;
        public string MainSelectscanningAreaButtonTip
        {
            get
            {
                return mainSelectscanningAreaButtonTip;
            }
            set
            {
                mainSelectscanningAreaButtonTip = value;
                OnPropertyChanged("MainSelectscanningAreaButtonTip");
            }
        }

        private static string mainMoveFrameButtonTip;
        public string MainMoveFrameButtonTip
        {
            get
            {
                return mainMoveFrameButtonTip;
            }
            set
            {
                mainMoveFrameButtonTip = value;
                OnPropertyChanged("MainMoveFrameButtonTip");
            }
        }

        private static string mainZoomInButtonTip;
        public string MainZoomInButtonTip
        {
            get
            {
                return mainZoomInButtonTip;
            }
            set
            {
                mainZoomInButtonTip = value;
                OnPropertyChanged("MainZoomInButtonTip");
            }
        }

        private static string mainZoomOutButtonTip;
        public string MainZoomOutButtonTip
        {
            get
            {
                return mainZoomOutButtonTip;
            }
            set
            {
                mainZoomOutButtonTip = value;
                OnPropertyChanged("MainZoomOutButtonTip");
            }
        }

        private static string mainFitInwindowButtonTip;
        public string MainFitInwindowButtonTip
        {
            get
            {
                return mainFitInwindowButtonTip;
            }
            set
            {
                mainFitInwindowButtonTip = value;
                OnPropertyChanged("MainFitInwindowButtonTip");
            }
        }
        private static string mainLeftRotationButtonTip;
        public string MainLeftRotationButtonTip
        {
            get
            {
                return mainLeftRotationButtonTip;
            }
            set
            {
                mainLeftRotationButtonTip = value;
                OnPropertyChanged("MainLeftRotationButtonTip");
            }
        }

        private static string mainRightSpinButtonTip;
        public string MainRightSpinButtonTip
        {
            get
            {
                return mainRightSpinButtonTip;
            }
            set
            {
                mainRightSpinButtonTip = value;
                OnPropertyChanged("MainRightSpinButtonTip");
            }
        }

        private static string mainSelectAllButtonTip;
        public string MainSelectAllButtonTip
        {
            get
            {
                return mainSelectAllButtonTip;
            }
            set
            {
                mainSelectAllButtonTip = value;
                OnPropertyChanged("MainSelectAllButtonTip");
            }
        }

        private static string mainDeleteButtonTip;
        public string MainDeleteButtonTip
        {
            get
            {
                return mainDeleteButtonTip;
            }
            set
            {
                mainDeleteButtonTip = value;
                OnPropertyChanged("MainDeleteButtonTip");
            }
        }

        private static string mainSwitchThumbnailPreviewButtonTip;
        public string MainSwitchThumbnailPreviewButtonTip
        {
            get
            {
                return mainSwitchThumbnailPreviewButtonTip;
            }
            set
            {
                mainSwitchThumbnailPreviewButtonTip = value;
                OnPropertyChanged("MainSwitchThumbnailPreviewButtonTip");
            }
        }

        private static string mainUncheckAllButtonTip;
        public string MainUncheckAllButtonTip
        {
            get
            {
                return mainUncheckAllButtonTip;
            }
            set
            {
                mainUncheckAllButtonTip = value;
                OnPropertyChanged("MainUncheckAllButtonTip");
            }
        }

        private static string mainCheckAllButtonTip;
        public string MainCheckAllButtonTip
        {
            get
            {
                return mainCheckAllButtonTip;
            }
            set
            {
                mainCheckAllButtonTip = value;
                OnPropertyChanged("MainCheckAllButtonTip");
            }
        }

        private static string maindefaultButtonTip;
        public string MaindefaultButtonTip
        {
            get
            {
                return maindefaultButtonTip;
            }
            set
            {
                maindefaultButtonTip = value;

                OnPropertyChanged("MaindefaultButtonTip");
            }
        }

        private static string mainCloseButtonTip;
        public string MainCloseButtonTip
        {
            get
            {
                return mainCloseButtonTip;
            }
            set
            {
                mainCloseButtonTip = value;
                OnPropertyChanged("MainCloseButtonTip");
            }
        }

        private static string mainPreviewButtonTip;
        public string MainPreviewButtonTip
        {
            get
            {
                return mainPreviewButtonTip;
            }
            set
            {
                mainPreviewButtonTip = value;
                OnPropertyChanged("MainPreviewButtonTip");
            }
        }

        private static string mainScanButtonTip;
        public string MainScanButtonTip
        {
            get
            {
                return mainScanButtonTip;
            }
            set
            {
                mainScanButtonTip = value;
                OnPropertyChanged("MainScanButtonTip");
            }
        }

        /// <summary>
        /// Tooltips start switched on. Only this flag and its label are kept here; hiding the
        /// tooltips depends on whatever binds to the flag.
        /// </summary>
        private static bool mainShowTooltipsCheckBoxIsChecked = true;
        public bool MainShowTooltipsCheckBoxIsChecked
        {
            get
            {
                return mainShowTooltipsCheckBoxIsChecked;
            }
            set
            {
                mainShowTooltipsCheckBoxIsChecked = value;
                OnPropertyChanged("MainShowTooltipsCheckBoxIsChecked");
            }
        }

        private static string mainShowTooltipsCheckBoxText;
        public string MainShowTooltipsCheckBoxText
        {
            get
            {
                return mainShowTooltipsCheckBoxText;
            }
            set
            {
                mainShowTooltipsCheckBoxText = value;
                OnPropertyChanged("MainShowTooltipsCheckBoxText");
            }
        }

        /// <summary>
        /// The initial visibilities match PreviewType starting at 0: the single image preview is
        /// shown and the thumbnail view is hidden.
        /// </summary>
        private static Visibility mainImagePreviewVisibility = Visibility.Visible;
        public Visibility MainImagePreviewVisibility
        {
            get
            {
                return mainImagePreviewVisibility;
            }
            set
            {
                mainImagePreviewVisibility = value;
                OnPropertyChanged("MainImagePreviewVisibility");
            }
        }

        private static Visibility mainThumbnailPreviewVisibility = Visibility.Hidden;
        public Visibility MainThumbnailPreviewVisibility
        {
            get
            {
                return mainThumbnailPreviewVisibility;
            }
            set
            {
                mainThumbnailPreviewVisibility = value;
                OnPropertyChanged("MainThumbnailPreviewVisibility");
            }
        }
        #endregion

        #region IsEnable

        /// <summary>
        /// Main buttons start enabled. EnableButton sets all of them and the window-close flag to
        /// one common value.
        /// </summary>
        private static bool mainDefaultsButtonIsEnabled = true;
        public bool MainDefaultsButtonIsEnabled
        {
            get
            {
                return mainDefaultsButtonIsEnabled;
            }
            set
            {
                mainDefaultsButtonIsEnabled = value;
                OnPropertyChanged("MainDefaultsButtonIsEnabled");

            }
        }
        private static bool mainCloseButtonIsEnabled = true;
        public bool MainCloseButtonIsEnabled
        {
            get
            {
                return mainCloseButtonIsEnabled;
            }
            set
            {
                mainCloseButtonIsEnabled = value;
                OnPropertyChanged("MainCloseButtonIsEnabled");

            }
        }

        private static bool mainPreviewButtonIsEnabled = true;
        public bool MainPreviewButtonIsEnabled
        {
            get
            {
                return mainPreviewButtonIsEnabled;
            }
            set
            {
                mainPreviewButtonIsEnabled = value;
                OnPropertyChanged("MainPreviewButtonIsEnabled");

            }
        }

        private static bool mainScanButtonIsEnableed = true;
        public bool MainScanButtonIsEnableed
        {
            get
            {
                return mainScanButtonIsEnableed;
            }
            set
            {
                mainScanButtonIsEnableed = value;
                OnPropertyChanged("MainScanButtonIsEnableed");

            }
        }

        /// <summary>
        /// This field starts at the enum default, Visible. EnableButton hides the button whenever a
        /// data-source window name is set.
        /// </summary>
        private static Visibility mainFolderButtonVisibility;
        public Visibility MainFolderButtonVisibility
        {
            get
            {
                return mainFolderButtonVisibility;
            }
            set
            {
                mainFolderButtonVisibility = value;
                OnPropertyChanged("MainFolderButtonVisibility");

            }
        }

        private static bool mainFolderButtonIsEnabled = true;
        public bool MainFolderButtonIsEnabled
        {
            get
            {
                return mainFolderButtonIsEnabled;
            }
            set
            {
                mainFolderButtonIsEnabled = value;
                OnPropertyChanged("MainFolderButtonIsEnabled");

            }
        }

        /// <summary>
        /// Starts false, so the preview toolbar panel stays disabled until something enables it.
        /// </summary>
        private static bool mainPreviewStackPanelIsEnabled;
        public bool MainPreviewStackPanelIsEnabled
        {
            get
            {
                return mainPreviewStackPanelIsEnabled;
            }
            set
            {
                mainPreviewStackPanelIsEnabled = value;
                OnPropertyChanged("MainPreviewStackPanelIsEnabled");

            }
        }

        #endregion
        /// <summary>
        /// Static holder of the current language strings. Read this with the setter in mind,
        /// because only assignment spreads the strings to the UI.
        /// </summary>
        private static MainModel model = new MainModel();
        public MainModel Model
        {
            get
            {
                return model;
            }
            set
            {
                // Assigning Model is what switches the UI language. After storing the new strings,
                // the setter copies each one into the bound text and tooltip properties here and
                // in every child view model, and each of those setters raises its own change. The
                // getter does none of this, so editing the returned MainModel in place leaves
                // displayed texts unchanged until Model is assigned again.
                model = value;
                this.MainSwitchThumbnailListBoxButtonTip = model.ThumbnailView;                
                this.MainClearsPreviewAreaButtonTip = model.ClearsPreviewArea;
                this.MainSelectscanningAreaButtonTip = model.SelectScanningArea;
                this.MainMoveFrameButtonTip = model.MoveFrame;
                this.MainZoomInButtonTip = model.ZoomIn;
                this.MainZoomOutButtonTip = model.ZoomOut;
                this.MainFitInwindowButtonTip = model.FitInWindow;
                this.MainSelectAllButtonTip = model.SelectAllCroppingFrames;
                this.MainDeleteButtonTip = model.DeleteSelectedCroppingFrame;
                this.MainSwitchThumbnailPreviewButtonTip = model.SwitchThumbnailView;
                this.MainUncheckAllButtonTip = model.UncheckAllOftheframes;
                this.MainCheckAllButtonTip = model.CheckAllOfTheFrames;
                this.MainLeftRotationButtonTip = model.LeftRotation;
                this.MainRightSpinButtonTip = model.RightSpin;
                this.MainShowTooltipsCheckBoxText = model.ToolPopupCheckBox;
                this.MainHelpButtonText = model.ToolPopupHelpButton;
                this.MainAboutButtonText = model.ToolPopupAboutButton;

                // Language list captions. The Japanese to Polish entries go to instance fields, so
                // only this instance's copies are updated.
                this.MainLangeuageENComboBoxText = model.SwitchEnglish;
                this.MainLangeuageCNComboBoxText = model.SwitchChinese;
                this.MainLangeuageJPComboBoxText = model.SwitchJapanese;
                this.MainLangeuageFRComboBoxText = model.SwitchFR;
                this.MainLangeuageDEComboBoxText = model.SwitchDE;
                this.MainLangeuageNLComboBoxText = model.SwitchNL;
                this.MainLangeuagePLComboBoxText = model.SwitchPL;

                this.MaindefaultButtonTip = model.DefaultButton;
                this.MainCloseButtonTip = model.CloseButton;
                this.MainPreviewButtonTip = model.PreviewButton;
                this.MainScanButtonTip = model.ScanButton;

                this.MainDefaultsButtonText = model.Defaults;
                this.MainCloseButtonText = model.Close;
                this.MainPreviewButtonText = model.Preview;
                this.MainScanButtonText = model.Scan;

                // Scan settings panel texts. Several MainModel strings feed more than one control
                // across panels; for example, Close labels buttons in the colour, brightness, tone
                // curve, dropout and threshold dialogs.
                this.ScanSettingsViewModel.MainScanSettingsTabControlText = model.ScanSettings;
                this.ScanSettingsViewModel.ScanSettingFavoniteSettingsGroupBoxText = model.ProfileSettings;
                this.ScanSettingsViewModel.ScanSettingsNameLableText = model.Name;
                this.ScanSettingsViewModel.ScanSettingsRenameButtonText = model.Rename;
                this.ScanSettingsViewModel.ScanSettingsSaveButtonText = model.Save;
                this.ScanSettingsViewModel.ScanSettingsDeleteButtonText = model.Delete;

                this.ScanSettingsViewModel.ScanSettingsImageSettingsGroupHeaderText = model.ImageSettings;
                this.ScanSettingsViewModel.ScanSettingsScanMediaTextBlockText = model.ScanMedia;
                this.ScanSettingsViewModel.ScanSettingsScanSourceTextBlockText = model.ScanSource;
                this.ScanSettingsViewModel.ScanSettingsScanModeTextBlockText = model.ScanMode;
                this.ScanSettingsViewModel.ScanSettingOriginalTypeComboBoxItemOneText = model.Photo;
                this.ScanSettingsViewModel.ScanSettingOriginalTypeComboBoxItemTwoText = model.Document;
                this.ScanSettingsViewModel.ScanSettingOriginalTypeComboBoxItemThreeText = model.Magazine;
                this.ScanSettingsViewModel.ScanSettingScanModeComboBoxItemOneText = model.ColorTwentyFour;
                this.ScanSettingsViewModel.ScanSettingScanModeComboBoxItemTwoText = model.GrayscaleEight;
                this.ScanSettingsViewModel.ScanSettingScanModeComboBoxItemThreeText = model.BlackWhite;
                this.ScanSettingsViewModel.ScanSettingScanModeComboBoxItemFourText = model.MultiColorOutput;
                this.ScanSettingsViewModel.ScanSettingsFrontsideLabelText = model.FrontSide;
                this.ScanSettingsViewModel.ScanSettingsFrontsideColorButtonText = model.Color;
                this.ScanSettingsViewModel.ScanSettingsFrontsideGrayButtonText = model.Gray;
                this.ScanSettingsViewModel.ScanSettingsFrontsideBAndWButtonText = model.BW;
                this.ScanSettingsViewModel.ScanSettingsBacksideLabelText = model.BackSide;
                this.ScanSettingsViewModel.ScanSettingsScanSizeLabelText = model.ScanSize;
                this.ScanSettingsViewModel.ScanSettingsScanResolutionLabelText = model.ScanResolution;
                this.ScanSettingsViewModel.ScanSettingsOutputSizeGroupHeaderText = model.OutputSize;
                this.ScanSettingsViewModel.ScanSettingCompanyComboBoxItemOneText = model.MM;
                this.ScanSettingsViewModel.ScanSettingsAdjustmentSettingsHeaderText = model.ImageAdjustment;
                this.ScanSettingsViewModel.ScanSettingsAdjustmentButtonTip = model.ColourTool;
                this.ScanSettingsViewModel.ScanSettingsBrightnessButtonTip = model.ContrastWindowTool;
                this.ScanSettingsViewModel.ScanSettingsToneCurveSettingsButtonTip = model.CurveTool;
                this.ScanSettingsViewModel.ScanSettingsBWThresholdButtonTip = model.ThresholdWindowTool;
                this.ScanSettingsViewModel.ScanSettingsDropoutButtonTip = model.ColorDropoutWindowTool;
                this.ScanSettingsViewModel.ScanSettingsUnknow = model.Unknown;

                // Image processing panel texts: feature check boxes, level choices,
                // edge-correction fill options and fill-area labels.
                this.ImageProcessingViewModel.MainImageProcessingTabControlText = model.ImageProcessing;
                this.ImageProcessingViewModel.ImageProcessingAutoLevelCheckBoxText = model.AutoLevel;
                this.ImageProcessingViewModel.ImageProcessingColorRestorationCheckBoxText = model.ColorRestoration;
                this.ImageProcessingViewModel.ImageProcessingDescreenCheckBoxText = model.DeScreen;
                this.ImageProcessingViewModel.ImageProcessingUnsharpMaskCheckBoxText = model.UnsharpMask;
                this.ImageProcessingViewModel.ImageProcessingDustRemovalCheckBoxText = model.DustRemoval;
                this.ImageProcessingViewModel.ImageProcessingDenoiseCheckBoxText = model.DeNoise;
                this.ImageProcessingViewModel.ImageProcessingTextEnhancementCheckBoxText = model.TextEnhancement;
                this.ImageProcessingViewModel.ImageProcessingPunchHolesRemovalCheckBoxText = model.PunchHolesRemoval;
                this.ImageProcessingViewModel.ImageProcessingHighComboBoxText = model.Highs;
                this.ImageProcessingViewModel.ImageProcessingMediumsComboBoxText = model.Mediums;
                this.ImageProcessingViewModel.ImageProessingLowsComboBoxText = model.Lows;
                this.ImageProcessingViewModel.ImageProcessingEdgecorrectionCheckBoxText = model.EdgeCorrection;
                this.ImageProcessingViewModel.ImageProcessingFieldColorGroupBoxText = model.FliedColor;

                this.ImageProcessingViewModel.ImageProcessingAutoRedioText = model.Auto;
                this.ImageProcessingViewModel.ImageProcessingBlackRedioText = model.White;
                this.ImageProcessingViewModel.ImageProcessingWhiteRedioText = model.Black;
                this.ImageProcessingViewModel.ImageProcessingFieldAreaGroupBoxText = model.FiledArea;
                this.ImageProcessingViewModel.ImageProcessingUnitTextBlackText = model.Unit;
                this.ImageProcessingViewModel.ImageProcessingCompanyComboBoxText = model.Pixel;
                this.ImageProcessingViewModel.ImageProcessingUpTextBlackText = model.Top;
                this.ImageProcessingViewModel.ImageProcessingDownTextBlackText = model.Down;
                this.ImageProcessingViewModel.ImageProcessingLeftTextBlackText = model.Left;
                this.ImageProcessingViewModel.ImageProcessingRightTextBlackText = model.Right;
                this.ImageProcessingViewModel.ImageProcessingBackgroundColorSmoothingCheckBoxText = model.BackgroundColorSmoothing;
                this.ImageProcessingViewModel.ImageProcessingmakewhiteRadioButtonText = model.RemoveBackgroundColor;
                this.ImageProcessingViewModel.ImageProcessingmakeconsistentRadioButtonText = model.SmoothBackgroundColor;
                this.ImageProcessingViewModel.ImageProcessingHighTextBlackText = model.Low;
                this.ImageProcessingViewModel.ImageProcessingMediumTextBlackText = model.Medium;
                this.ImageProcessingViewModel.ImageProcessingLowTextBlackText = model.High;

                // Page setting panel texts. The same None string labels both the rotation and the
                // mirror combo boxes.
                this.PageSettingViewModel.MainPageSettingsTabControlText = model.PageSettings;
                this.PageSettingViewModel.PageSettingsFavoniteSettingsGroupBoxText = model.PageSettings;
                this.PageSettingViewModel.PageSettingsRotationTextBlackText = model.Rotation;
                this.PageSettingViewModel.PageSettingsNoneComboBoxText = model.None;
                this.PageSettingViewModel.PageSettingsRightSpinComboBoxText = model.RightSpin;
                this.PageSettingViewModel.PageSettingsleftRotationComboBoxText = model.LeftRotation;
                this.PageSettingViewModel.PageSettingsTextOrientationComboBoxText = model.TextOrientation;
                this.PageSettingViewModel.PageSettingMirrorTextBlackText = model.Mirror;
                this.PageSettingViewModel.PageSettingsNoneComboBOxText = model.None;
                this.PageSettingViewModel.PageSettingsLevelComboBoxText = model.Level;
                this.PageSettingViewModel.PageSettingsVerticalComboBoxText = model.Vertical;
                this.PageSettingViewModel.PageSettingsInvertCheckBoxText = model.Invert;

                // File save dialog texts: destinations, compression choices, OCR options and the
                // file format names.
                this.FileSaveSettingsViewModel.FileSaveSettingsTitleText = model.FileSaveSettings;
                this.FileSaveSettingsViewModel.FileSaveSettingsDestinationGroupHeaderText = model.Destination;
                this.FileSaveSettingsViewModel.FileSaveSettingsSendtoTextBlocktext = model.SendTo;
                this.FileSaveSettingsViewModel.FileSaveSettingsFolderComboBoxText = model.Folder;
                this.FileSaveSettingsViewModel.FileSaveSettingsEmailComboBoxText = model.Email;
                this.FileSaveSettingsViewModel.FileSaveSettingsPrintComboBoxText = model.Print;
                this.FileSaveSettingsViewModel.FileSaveSettingsPDFComboBoxText = model.PDF;
                this.FileSaveSettingsViewModel.FileSaveSettingsOCRComboBoxText = model.OCR;
                this.FileSaveSettingsViewModel.FileSaveSettingsApplicationComboBoxText = model.Application;
                this.FileSaveSettingsViewModel.FileSaveSettingsApplicationTextBlockText = model.FileApplication;
                this.FileSaveSettingsViewModel.FileSaveSettingsSaveInTextBlockText = model.SaveIn;
                this.FileSaveSettingsViewModel.FileSaveSettingsFileNameTextBlockText = model.FileName;
                this.FileSaveSettingsViewModel.FileSaveSettingsFileFormatTextBlockText = model.FileFormat;
                this.FileSaveSettingsViewModel.FileSaveSettingsCompressionOptionTextBlockText = model.CompressionOption;
                this.FileSaveSettingsViewModel.FileSaveSettingsCompressionQualityText = model.FilterThreshold;
                this.FileSaveSettingsViewModel.FileSaveSettingsCompressionLowTextBlockText = model.Low;
                this.FileSaveSettingsViewModel.FileSaveSettingsCompressionMediumTextBlockText = model.Normal;
                this.FileSaveSettingsViewModel.FileSaveSettingsCompressionHighTextBlockText = model.High;
                this.FileSaveSettingsViewModel.FileSaveSettingNoneComboBoxText = model.None;
                this.FileSaveSettingsViewModel.FileSaveSettingLZWComboBoxText = model.LZW;
                this.FileSaveSettingsViewModel.FileSaveSettingJPEGComboBoxText = model.JPEGs;
                this.FileSaveSettingsViewModel.FileSaveSettingsOCRTextBlockText = model.OCRTextSearchable;
                this.FileSaveSettingsViewModel.FileSaveSettingsOCRLanguageTextBlockText = model.OCRLanguage;
                this.FileSaveSettingsViewModel.FileSaveSettingsContinuousscanningTextBlockText = model.ContinuousScanning;
                this.FileSaveSettingsViewModel.FileSaveSettingsOpenfileTextBlockText = model.OpenFileAfterScanning;
                this.FileSaveSettingsViewModel.FileSaveSettingsOpenImageTextBlockText = model.OpenImageFolderAfterScanning;
                this.FileSaveSettingsViewModel.FileSaveSettingDeleteBackupFileCheckBoxText = model.DeleteBackupFileCB;
                this.FileSaveSettingsViewModel.FileSaveSettingsOKButtonText = model.OK;
                this.FileSaveSettingsViewModel.FileSaveSettingsCancelButtonText = model.Cancel;
                this.FileSaveSettingsViewModel.FileSaveSettingsSaveSettingsGroupHeaderText = model.SaveSettings;
                this.FileSaveSettingsViewModel.FileSaveSettingFileFormatJPEGText = model.JPEG;
                this.FileSaveSettingsViewModel.FileSaveSettingFileFormatPNGText = model.PNG;
                this.FileSaveSettingsViewModel.FileSaveSettingFileFormatBMPText = model.BMP;
                this.FileSaveSettingsViewModel.FileSaveSettingFileFormatTIFText = model.TIFF;
                this.FileSaveSettingsViewModel.FileSaveSettingFileFormatMTIFText = model.TIFFMultiPage;
                this.FileSaveSettingsViewModel.FileSaveSettingFileFormatPDFText = model.PDF;
                this.FileSaveSettingsViewModel.FileSaveSettingFileFormatMPDFText = model.PDFMultiPage;
                this.FileSaveSettingsViewModel.FileSaveSettingFileFormatOCRRTFText = model.OCRRtf;
                this.FileSaveSettingsViewModel.FileSaveSettingFileFormatOCRExeclText = model.OCRExcel;
                this.FileSaveSettingsViewModel.FileSaveSettingFileFormatOCRTXTText = model.OCRTxt;
                this.FileSaveSettingsViewModel.FileSaveSettingFileFormatOCRPDFText = model.OCRPdf;
                this.FileSaveSettingsViewModel.FileSaveSettingFileFormatOCRMPDFText = model.OCRMultiplePdf;

                // Texts for the colour adjustment popup, including the six colour-balance ends.
                this.ColorAdjustViewModel.ColorAdjustmentLabelText = model.ColorAdjustment;
                this.ColorAdjustViewModel.ColorAdjustHueGroupHeaderText = model.Hue;
                this.ColorAdjustViewModel.ColorAdjustSaturationGroupHeaderText = model.Saturation;
                this.ColorAdjustViewModel.ColorAdjustSaturationLowTextBlockText = model.Low;
                this.ColorAdjustViewModel.ColorAdjustSaturationHighTextBlockText = model.High;
                this.ColorAdjustViewModel.ColorAdjustColorBalanceCyanTextBlockText = model.Cyan;
                this.ColorAdjustViewModel.ColorAdjustColorBalanceRedTextBlockText = model.Red;
                this.ColorAdjustViewModel.ColorAdjustColorBalanceMagentaTextBlockText = model.Magenta;
                this.ColorAdjustViewModel.ColorAdjustColorBalanceGreenTextBlockText = model.Green;
                this.ColorAdjustViewModel.ColorAdjustColorBalanceYellowTextBlockText = model.Yellow;
                this.ColorAdjustViewModel.ColorAdjustColorBalanceBlueTextBlockText = model.Blue;
                this.ColorAdjustViewModel.ColorAdjustResetButtonText = model.Resets;
                this.ColorAdjustViewModel.ColorAdjustCloseButtonText = model.Close;
                this.ColorAdjustViewModel.ColorAdjustColorBalanceGrupBoxText = model.ColorBalance;

                // Texts for the brightness and contrast popup and its shadows and highlight
                // groups.
                this.BrightnessViewModel.BrightnessLabelText = model.BrightnessContrast;
                this.BrightnessViewModel.BrightnessGroupHeaderText = model.Brightness;
                this.BrightnessViewModel.BrightnessDarkTextBlockText = model.Dark;
                this.BrightnessViewModel.BrightnessLightTextBlockText = model.Light;
                this.BrightnessViewModel.ContrastGroupHeaderText = model.Contrast;
                this.BrightnessViewModel.ContrastSoftTextBlockText = model.Soft;
                this.BrightnessViewModel.ContrastSharpTextBlockText = model.Sharp;
                this.BrightnessViewModel.ShadowsGroupHeaderText = model.Shadows;
                this.BrightnessViewModel.HighlightGroupHeaderText = model.Highlight;
                this.BrightnessViewModel.BrightnessResetButtonText = model.Reset;
                this.BrightnessViewModel.BrightnessCloseButtonText = model.Close;

                // Tone curve popup texts; the four channel names fill the channel combo box.
                this.ToneCurveSettingsViewModel.ToneCurveSettingsTitleText = model.ToneCurveSettings;
                this.ToneCurveSettingsViewModel.ToneCurveSettingsChannelTextBlockText = model.SelectChannel;
                this.ToneCurveSettingsViewModel.ToneCurveSettingsOutputTextBlockText = model.Output;
                this.ToneCurveSettingsViewModel.ToneCurveSettingsInputTextBlockText = model.Input;
                this.ToneCurveSettingsViewModel.ToneCurveSettingsResetButtonText = model.Reset;
                this.ToneCurveSettingsViewModel.ToneCurveSettingsCloseButtonText = model.Close;
              
                this.ToneCurveSettingsViewModel.ToneCurveSettingsRGBComboBoxText = model.MasterSelected;
                this.ToneCurveSettingsViewModel.ToneCurveSettingsRedComboBoxText = model.RedSelected;
                this.ToneCurveSettingsViewModel.ToneCurveSettingGreenComboBoxText = model.GreenSelected;
                this.ToneCurveSettingsViewModel.ToneCurveSettingBlueComboBoxText = model.BlueSelected;


                // Colour dropout popup texts; the three colour names fill its selection combo box
                // in red, green, blue order.
                this.ColorDropoutViewModel.ColorDropoutTitleText = model.ColorDropout;
                this.ColorDropoutViewModel.ColorDropoutTextBlockText = model.SelectColor;
                this.ColorDropoutViewModel.ColorDropoutSelectColorComboBoxOneText = model.Red;
                this.ColorDropoutViewModel.ColorDropoutSelectColorComboBoxTwoText = model.Green;
                this.ColorDropoutViewModel.ColorDropoutSelectColorComboBoxThreeText = model.Blue;
                this.ColorDropoutViewModel.ColorDropoutFilterThresholdText = model.FilterThreshold;
                this.ColorDropoutViewModel.ColorDropoutFilterThresholdLowText = model.Min;
                this.ColorDropoutViewModel.ColorDropoutFilterThresholdHighText = model.Mix;
                this.ColorDropoutViewModel.ColorDropoutResetButtonText = model.Reset;
                this.ColorDropoutViewModel.ColorDropoutOKButtonText = model.OK;
                this.ColorDropoutViewModel.ColorDropoutCancelButtonText = model.Close;

                // Threshold popup texts for the three conversion methods and their sliders.
                this.BWThresholdSettingsViewModel.BAndWThresholdSettingsTitleText = model.ThresholdSettings;
                this.BWThresholdSettingsViewModel.BAndWThresholdSettingsConversionMethodText = model.ConversionMethod;
                this.BWThresholdSettingsViewModel.ThresholdSettingsComboBoxOneText = model.AutoThresholdSelected;
                this.BWThresholdSettingsViewModel.ThresholdSettingsComboBoxTwoText = model.ManualThresholdSelected;
                this.BWThresholdSettingsViewModel.ThresholdSettingsComboBoxThreeText = model.HalftoneSelected;
                this.BWThresholdSettingsViewModel.AutoThresholdTextBlockText = model.ThresholdFully;
                this.BWThresholdSettingsViewModel.ManualThresholdFilterThresholdTextBlockText = model.FilterThresholds;
                this.BWThresholdSettingsViewModel.ManualThresholdFilterThresholdLowText = model.Low;
                this.BWThresholdSettingsViewModel.ManualThresholdFilterThresholdNormalText = model.Normal;
                this.BWThresholdSettingsViewModel.ManualThresholdFilterThresholdHighText = model.High;
                this.BWThresholdSettingsViewModel.HalftonePatternTextBlockText = model.HalftonePattern;
                this.BWThresholdSettingsViewModel.ThresholdSettingsHalftonePatternComboBoxOneText = model.HalftoneOne;
                this.BWThresholdSettingsViewModel.ThresholdSettingsHalftonePatternComboBoxTwoText = model.HalftoneTwo;
                this.BWThresholdSettingsViewModel.ThresholdSettingsHalftonePatternComboBoxThreeText = model.HalftoneThree;
                this.BWThresholdSettingsViewModel.HalftoneEdgeRefinementTextBlockText = model.EdgeRefinement;
                this.BWThresholdSettingsViewModel.HalftoneEdgeRefinementLowTextBlockText = model.Low;
                this.BWThresholdSettingsViewModel.HalftoneEdgeRefinementNormalTextBlockText = model.Normal;
                this.BWThresholdSettingsViewModel.HalftoneEdgeRefinementHighTextBlockText = model.High;
                this.BWThresholdSettingsViewModel.BAndWThresholdSettingsResetButtonText = model.Reset;
                this.BWThresholdSettingsViewModel.BAndWThresholdSettingsOKButtonText = model.OK;
                this.BWThresholdSettingsViewModel.BAndWThresholdSettingsCancelButtonText = model.Close;

                // Texts for the continuous scanning and progress dialogs, which reuse the Scan and
                // Cancel strings.
                this.ContinuousScanningViewModel.ContinuousScanningScanToFolderLableText = model.ScanToFolder;
                this.ContinuousScanningViewModel.ContinuousScanningScanCompletedTextBlackText = model.ScanCompleted;
                this.ContinuousScanningViewModel.ContinuousScanningClickFinishTextBlackText = model.ClickFinish;
                this.ContinuousScanningViewModel.ContinuousScanningClickCancelTextBlackText = model.ClickCancel;
                this.ContinuousScanningViewModel.ContinuousScanningToContinueScanningTextBlackText = model.ToContinueScanning;
                this.ContinuousScanningViewModel.ContinuousScanningFinishButtonText = model.Finish;
                this.ContinuousScanningViewModel.ContinuousScanningScanButtonText = model.Scan;
                this.ContinuousScanningViewModel.ContinuousScanningCancelButtonText = model.Cancel;

                this.ProgressBarViewModel.ProgressBarTitleLabelText = model.Progress;
                this.ProgressBarViewModel.ProgressBarScanTextBlackText = model.Scanning;
                this.ProgressBarViewModel.ProgressBarWaitTextBlackText = model.TimeRemaining;
                this.ProgressBarViewModel.ProgressBarCancelButtonText = model.Cancel;

                // The application and save-in picker dialogs share the Edit, Delete, OK and Cancel
                // strings.
                this.SelectApplicationViewModel.SelectApplicationLabelText = model.SelectApplication;
                this.SelectApplicationViewModel.SelectApplicationAddButtonText = model.Edit;
                this.SelectApplicationViewModel.SelecteApplicationDeleteButtonText = model.Delete;
                this.SelectApplicationViewModel.SelectApplicationOKButtonText = model.OK;
                this.SelectApplicationViewModel.SelectApplicationCancelButtonText = model.Cancel;

                this.SelectSaveInViewModel.SelectSaveInLabelText = model.SaveIn;
                this.SelectSaveInViewModel.SelectSaveInAddButtonText = model.Edit;
                this.SelectSaveInViewModel.SelecteSaveInDeleteButtonText = model.Delete;
                this.SelectSaveInViewModel.SelectSaveInOKButtonText = model.OK;
                this.SelectSaveInViewModel.SelectSaveInCancelButtonText = model.Cancel;

                // Custom size dialog texts. The unit combo box entry here takes the inch string.
                this.CustomSizeSettingViewModel.CustomSizeSettingLableText = model.CustomSizeSetting;
                this.CustomSizeSettingViewModel.CustomSizeSettingSizeNameTextBlackText = model.CustomizeSizeName;
                this.CustomSizeSettingViewModel.CustomSizeSettingWidthLabelText = model.Width;
                this.CustomSizeSettingViewModel.CustomSizeSettingHeightLabelText = model.Height;
                this.CustomSizeSettingViewModel.CustomSizeSettingUnitLabelText = model.CustomizeUnit;
                this.CustomSizeSettingViewModel.CustomSizeSettingSaveButtonText = model.Save;
                this.CustomSizeSettingViewModel.CustomSizeSettingDeleteButtonText = model.Delete;
                this.CustomSizeSettingViewModel.CustomSizeSettingOKButtonText = model.OK;
                this.CustomSizeSettingViewModel.CustomSizeSettingCancelButtonText = model.Cancel;
                this.CustomSizeSettingViewModel.CustomSizeSettingMMComboBoxText = model.In;

                // File name dialog texts, followed by the About dialog, which reuses the tool
                // popup's About caption as its title.
                this.FileNameSettingsViewModel.FileNameSettingsLabelText = model.FileNameSettings;
                this.FileNameSettingsViewModel.FileNameSettingsNameFormatText = model.SelectFileNameFormat;
                this.FileNameSettingsViewModel.DateCheckBoxText = model.MMddHHmmss;
                this.FileNameSettingsViewModel.PrefixCheckBoxText = model.Prefix;
                this.FileNameSettingsViewModel.OverwriteFilesCheckBoxText = model.OverwriteFilesName;
                this.FileNameSettingsViewModel.FileNameSettingsOKButtonText = model.OK;
                this.FileNameSettingsViewModel.FileNameSettingsCancelButtonText = model.Cancel;

                this.AboutViewModel.AboutLabelText = model.ToolPopupAboutButton;
                this.AboutViewModel.AboutSyteViaLabelText = model.SyteVia;
                this.AboutViewModel.AboutAllRightsReservedLabelText = model.AllRightsReserved;
                this.AboutViewModel.AboutVersionLabelText = model.Version;




            }
        }

        /// <summary>
        /// Last-used settings kept in a static field. The setter raises no notification, so bound
        /// controls are not told when the object is replaced.
        /// </summary>
        private static MainLastSettingModel lastSettingModel = new MainLastSettingModel();
        public MainLastSettingModel LastSettingModel
        {
            get
            {
                return lastSettingModel;
            }
            set
            {
                lastSettingModel = value;
            }
        }

        ////最大化按钮相关        
        public DelegateCommand<EventCommandParameter> MouseLeftButtonDownCommand
        {
            // A new command object is built on every read of the property. The parameter must
            // carry the MainWindow and the event args must be MouseButtonEventArgs; with any other
            // window object the handler does nothing. A press with ClickCount 2 or more toggles
            // the window size through Method.SetWindowMaxOrMin and returns before DragMove. A
            // single press starts DragMove, which WPF allows only while the left button is held
            // down.
            get
            {
                return new DelegateCommand<EventCommandParameter>((parameter) =>
                {
                    var window = parameter.Parameter as MainWindow;
                    if (window.IsNotNull())
                    {
                        MouseButtonEventArgs e = parameter.EventArgs as MouseButtonEventArgs;
                        if (e.ClickCount >= 2)
                        {
                            Method.SetWindowMaxOrMin(window);
                            return;
                        }
                        window.DragMove();
                    }
                }); 
            }
        }

        //快捷键操作
        public DelegateCommand<EventCommandParameter> KeyboardCommand
        {
            // Expects KeyEventArgs in EventArgs. The key state carried by the event is compared
            // with the current state of the Delete key. When they match and the parameter is the
            // MainWindow, the preview control deletes its selected cropping frame.
            get
            {
                return new DelegateCommand<EventCommandParameter>((parameter) =>
                {
                    KeyEventArgs e = parameter.EventArgs as KeyEventArgs;

                    if (e.KeyStates == Keyboard.GetKeyStates(Key.Delete))
                    {
                        var window = parameter.Parameter as MainWindow;
                        if (window.IsNotNull())
                        {                            
                            window.imagePreviewUserControl.DeleteSelectedCroppingFrame();
                        }
                    }
                    
                });
            }
        }

        #endregion

        /// <summary>
        /// Refresh order: the preview for the current scan mode, the front-side panel state, the
        /// output size and memory estimate, the curve dialog, then the unit lists, which recompute
        /// the output info after relabelling. Rotation and scan mode follow last. Most steps read
        /// CurrentRectParameter, so it should already point at the wanted parameter set.
        /// </summary>
        public void UpdateUI()
        {
            this.UpdatePreview();
            this.UpdateAjustmentDialog();
            this.UpateOutputInfo();
            this.UpdateCurve();
            this.UpdateUnit();
            this.UpdateRotate();
            this.UpdateScanModel();
        }

        public void UpdateAllPreview()
        {
            // Does nothing until an image has been previewed. In framed mode the three native
            // images are released before being rebuilt, so each update replaces rather than stacks
            // buffers. PtrSrc is regenerated from the untouched PtrSrcBefore with the current
            // parameters. The gray and black-and-white copies must come after it because they are
            // derived from the new PtrSrc.
            if (imagePreviewViewModel.BitmapeImageSource.IsNull()) return;
            if (PreviewType == 0)
            {
                ImageProcessHelper.ReleaseImage(imagePreviewViewModel.PtrSrc);
                ImageProcessHelper.ReleaseImage(imagePreviewViewModel.PtrGray);
                ImageProcessHelper.ReleaseImage(imagePreviewViewModel.PtrBW);
                imagePreviewViewModel.PtrSrc = ImageProcessHelper.PreviewProcess(imagePreviewViewModel.PtrSrcBefore, currentRectParameter);
                
                //添加副本
                imagePreviewViewModel.PtrGray = ImageProcessHelper.GrayStyle(imagePreviewViewModel.PtrSrc);
                imagePreviewViewModel.PtrBW = ImageProcessHelper.AdaptiveThreshold(imagePreviewViewModel.PtrSrc);

                imagePreviewViewModel.BitmapeImageSource = imagePreviewViewModel.GetPreviewImageSource();
               
				// ManualRectList, ImageRectList and RectParameterList are parallel lists read at
				// the same index, so the other two must be at least as long as the first. An entry
				// is redrawn only when all three share a Name, so a position whose names disagree
				// is skipped rather than drawn with another frame's settings.
				for (int i = 0; i < imagePreviewViewModel.ManualRectList.Count; i++)
                {
                    ManualRect manualRect = imagePreviewViewModel.ManualRectList[i];
                    Image image = imagePreviewViewModel.ImageRectList[i];

                    RectParameterModel model = imagePreviewViewModel.RectParameterList[i];

                    if (manualRect.Name == image.Name && manualRect.Name == model.Name)
                    {
                        imagePreviewViewModel.UpdateManualRectPreview(manualRect, image, model);
                    }       
                }                
            }
            else
            {
                // In thumbnail mode only the selected item is reprocessed; other thumbnails keep
                // their previous rendering.
                thumbnailPreviewViewModel.UpdateCurrentItemPreview();
            }
        }

        public void UpdateScanModel()
        {
            // Scan-mode dependent UI changes are handled entirely by UIConversationHelper, with
            // this view model passed in.
            UIConversationHelper.OnScanModel(this);
        }

        public void UpdateRotate()
        {
            // Three helper passes run in this order: preview rotation, then text orientation, then
            // the file-save settings that depend on them.
            UIConversationHelper.OnPreviewRotateChanged(this);
            UIConversationHelper.OnTextOrientationChanged(this);
            UIConversationHelper.AfterFileSaveSetting(this);
        }

        /// <summary>
        /// Static reentrancy guard shared by all instances. UpdateUnit holds it true while it
        /// replaces collections and selections, so a handler fired by those assignments that calls
        /// UpdateUnit again returns at once instead of recursing. The property is public, so other
        /// code can set it to suppress UpdateUnit while it pushes values into the UI.
        /// </summary>
        private static bool isSetCurrentParameterToUI = false;
        public bool IsSetCurrentParameterToUI
        {
            get
            {
                return isSetCurrentParameterToUI;
            }
            set
            {
                isSetCurrentParameterToUI = value;
            }
        }

        public void UpdateUnit()
        {
            // If the guard is already set, the call is dropped entirely, not deferred; a unit
            // change arriving during another update is not applied later.
            if (IsSetCurrentParameterToUI == true) return;

            IsSetCurrentParameterToUI = true;
            ObservableCollection<UnitModel> unitModelList = this.ScanSettingsViewModel.UnitModelList;
            // With no unit list yet, the guard is released before returning so that later calls
            // are not blocked forever.
            if (unitModelList.IsNull())
            {
                IsSetCurrentParameterToUI = false;
                return;
            }

            //重新设置单位集合内容，以显示不同语言内容
            unitModelList[0].DisplayName = Model.MM;
            // Together with the entry above, this relabels index 0 with the millimetre string and
            // index 1 with the inch string from the current MainModel. The list must therefore
            // hold at least two entries, and this order is what ConvertToImageParameter's
            // millimetre conversion relies on for fill areas.
            unitModelList[1].DisplayName = Model.In;

           
            // The selected unit index is captured before the list is swapped out and written back
            // afterwards, so going through null does not lose the user's choice. A negative index,
            // meaning nothing selected, becomes 0, so the first unit is chosen.
            int unitModelSelected = scanSettingsViewModel.CurrentUnitModelSelected;
            if (unitModelSelected < 0)
            {
                unitModelSelected = 0;
            }
            scanSettingsViewModel.UnitModelList = null;
            scanSettingsViewModel.UnitModelList = unitModelList;
            scanSettingsViewModel.CurrentUnitModelSelected = unitModelSelected;
          

            //根据当前单位集合内容，重新设置纸张单位集合内容
            var paperSizeModelList = this.ScanSettingsViewModel.ScanSettingScanSizeComboBoxList;
            // The paper size selection is kept the same way. A negative index falls back to the
            // first paper size, which UpateOutputInfo and GetParameter treat as the full scanner
            // area.
            int currentPaperSizeIndex = this.ScanSettingsViewModel.ScanSettingScanSizeComboBoxSelected;
            if (currentPaperSizeIndex < 0)
            {
                currentPaperSizeIndex = 0;
            }

            // Every paper size entry gets the selected unit, so all listed dimensions switch units
            // together. The same unit object then formats the custom size fields below.
            var unitModel = scanSettingsViewModel.UnitModelList[scanSettingsViewModel.CurrentUnitModelSelected];
            //重新设置纸张单位集合内容
            for (int i = 0; i < paperSizeModelList.Count; i++)
            {
                paperSizeModelList[i].CurrentUnitModel = unitModel;
            }
            this.ScanSettingsViewModel.ScanSettingScanSizeComboBoxList = null;
            this.ScanSettingsViewModel.ScanSettingScanSizeComboBoxList = paperSizeModelList;
            this.ScanSettingsViewModel.ScanSettingScanSizeComboBoxSelected = currentPaperSizeIndex;

            // Released before the output info is recomputed, so the output width, height and size
            // are redisplayed in the newly chosen unit.
            IsSetCurrentParameterToUI = false;

            this.UpateOutputInfo();
           
            // Custom width and height are reformatted from the stored ActualAddWidth and
            // ActualAddHeight values, not from the displayed text. Switching units back and forth
            // therefore does not accumulate rounding from earlier display strings.
            customSizeSettingViewModel.AddWidth = unitModel.GetLenghtDisplayString(customSizeSettingViewModel.ActualAddWidth);
            customSizeSettingViewModel.AddHeight = unitModel.GetLenghtDisplayString(customSizeSettingViewModel.ActualAddHeight);

        }

        public void ClosedWindow()
        {
            // Hides each adjustment popup that has been created. Hide keeps the window objects in
            // ScanSettingsCommand so they can be shown again, whereas a closed WPF window cannot
            // be reopened. Popups never opened are skipped by the null checks.
            if (ScanSettingsCommand.colorAdjustWindow != null)
            {
                ScanSettingsCommand.colorAdjustWindow.Hide();
            }
            if (ScanSettingsCommand.brightnessWindow != null)
            {
                ScanSettingsCommand.brightnessWindow.Hide();
            }
            if (ScanSettingsCommand.toneCurveSettingsWindow != null)
            {
                ScanSettingsCommand.toneCurveSettingsWindow.Hide();
            }
            if (ScanSettingsCommand.thresholdSettingsWindow != null)
            {
                ScanSettingsCommand.thresholdSettingsWindow.Hide();
            }
            if (ScanSettingsCommand.colorDropoutwindow != null)
            {
                ScanSettingsCommand.colorDropoutwindow.Hide();
            }
        }

        public void EnableButton(bool IsEnable)
        {
            // The defaults, close, preview, scan and folder buttons, plus the ability to close the
            // window, all take the same value, so locking and unlocking always happen as one set.
            if (IsEnable)
            {
                this.MainDefaultsButtonIsEnabled = true;
                this.MainCloseButtonIsEnabled = true;
                this.MainPreviewButtonIsEnabled = true;
                this.MainScanButtonIsEnableed = true;
                this.MainFolderButtonIsEnabled = true;

                this.MainWindowCloseIsEnabled = true;
            }
            else
            {
                this.MainDefaultsButtonIsEnabled = false;
                this.MainCloseButtonIsEnabled = false;
                this.MainPreviewButtonIsEnabled = false;
                this.MainScanButtonIsEnableed = false;
                this.MainFolderButtonIsEnabled = false;

                this.MainWindowCloseIsEnabled = false;
            }

            // Independently of IsEnable, the folder button is visible only when no data-source
            // window name is set. Any non-empty name, even whitespace, hides it.
            if (string.IsNullOrEmpty(CurrentDSWindowName) == true)
            {
                this.MainFolderButtonVisibility = Visibility.Visible;
            }
            else
            {
                this.MainFolderButtonVisibility = Visibility.Hidden;
            }
        }

		public	void UpdateCurrentRectParameter()
		{
            // Chooses which parameter set the panels edit. With no preview source it uses the
            // no-preview set. In framed mode it uses the preview's current frame set, or the
            // no-preview set when that is null. Otherwise it uses the thumbnail view's current
            // set. SetCurrentParameterToUI then pushes the chosen set into every settings control.
            if (ImagePreviewViewModel.Source.IsNull())
			{				
                CurrentRectParameter = NoPreviewRectParameter;
			}
			else if(PreviewType == 0)
			{				
                CurrentRectParameter = ImagePreviewViewModel.CurrentRectParameter ?? NoPreviewRectParameter;
			}
			else
			{				
                // Unlike the framed case, no fallback is applied here, so the thumbnail view's
                // value is taken as it is, even if it is null.
                CurrentRectParameter = ThumbnailPreviewViewModel.CurrentRectParameter;
			}
            SetCurrentParameterToUI();
        }

        //更新曲线相关内容
        public void UpdateCurve()
        {
			// Two separate checks follow. The first reads the scan mode stored in the current
			// rectangle's shared parameters; the second reads the scan mode combo box selection.
			MainViewModel mainViewModel = this;
			
			SharedRectParameterModel share = mainViewModel.CurrentRectParameter.SharedRectParameterModel;
			
			// Gray output, either scan mode 1 or multi-colour mode 3 showing its gray variant, has
			// a single channel. The channel selector is reset to index 0, and each per-channel
			// curve path that has been created is switched to curve type 2; paths never created
			// are skipped.
			if(share.ScanModel == 1 || (share.MultiColorShowType == 1 && share.ScanModel == 3))
			{
				mainViewModel.ToneCurveSettingsViewModel.ToneCurveSettingSelectChannelComboBoxSelected = 0;
				if(ToneCurveSettingsCommand.RedCurvePath != null)
				{
					ToneCurveSettingsCommand.RedCurvePath.SetCurveType(2);
				}
				if(ToneCurveSettingsCommand.GreenCurvePath != null)
				{
					ToneCurveSettingsCommand.GreenCurvePath.SetCurveType(2);
				}
				if(ToneCurveSettingsCommand.BlueCurvePath != null)
				{
					ToneCurveSettingsCommand.BlueCurvePath.SetCurveType(2);
				}
			}
			
			// Combo index 0 (colour) and 3 (multi-colour) show the RGB curve grid, and index 1
			// (gray) shows the gray grid. Any other selection, such as 2 for black-and-white,
			// leaves both visibilities as they were.
			if(mainViewModel.ScanSettingsViewModel.ScanSettingScanModeComboBoxSelected == 0 ||
				mainViewModel.ScanSettingsViewModel.ScanSettingScanModeComboBoxSelected == 3)
			{
				mainViewModel.ToneCurveSettingsViewModel.ToneCurveSettingRGBGridVisibility = Visibility.Visible;
				mainViewModel.ToneCurveSettingsViewModel.ToneCurveSettingGaryGridVisibility = Visibility.Collapsed;
			}
			else if(mainViewModel.ScanSettingsViewModel.ScanSettingScanModeComboBoxSelected == 1)
			{
				mainViewModel.ToneCurveSettingsViewModel.ToneCurveSettingRGBGridVisibility = Visibility.Collapsed;
				mainViewModel.ToneCurveSettingsViewModel.ToneCurveSettingGaryGridVisibility = Visibility.Visible;
			}
        }        

        //根据选择的框，UI显示对应参数
        public void SetCurrentParameterToUI()
        {
            // Pushes every value of CurrentRectParameter into the panels through
            // UIConversationParameterHelper, so the controls reflect whichever frame or thumbnail
            // was last chosen.
            UIConversationParameterHelper.OnParameterModelChanged(this, CurrentRectParameter);
        }

        public void UpateOutputInfo()
        {
            // Computes the output width, height and an uncompressed size estimate, then writes
            // them to the scan settings panel. Dimensions come from the selected paper size when
            // nothing is previewed. Otherwise they come from the selected frame or thumbnail,
            // scaled from image pixels to paper units.
            double maxWidth = PaperSizeModel.MaxWidth;
            double maxHeight = PaperSizeModel.MaxHeight;
            double singleWidth = 0;
            double singleHeight = 0;
            if (imagePreviewViewModel.BitmapeImageSource.IsNull())
            {
                // The selected paper-size index must be valid, because the list is read before
                // index 0 is handled. Index 0 is then replaced by a PaperSizeModel built from an
                // empty name.
                int currentPaperSizeCompoboxSelectedIndex = scanSettingsViewModel.ScanSettingScanSizeComboBoxSelected;
                PaperSizeModel currentPaperSize = scanSettingsViewModel.ScanSettingScanSizeComboBoxList[currentPaperSizeCompoboxSelectedIndex];
                if (currentPaperSizeCompoboxSelectedIndex == 0)
                {
                    currentPaperSize = new PaperSizeModel("");
                }
                singleWidth = currentPaperSize.Width;
                singleHeight = currentPaperSize.Height;
            }
            else
            {
                double imageOriginWidth = imagePreviewViewModel.BitmapeImageSource.Width;
                double imageOriginHeight = imagePreviewViewModel.BitmapeImageSource.Height;

                if (PreviewType == 0)
                {
                    // Framed mode uses the current manual frame's pixel size, or 0 for both when
                    // no frame is selected; that later produces the unknown-size text.
                    singleWidth = imagePreviewViewModel.CurrentManualRect.IsNull() ? 0 : imagePreviewViewModel.CurrentManualRect.Width;
                    singleHeight = imagePreviewViewModel.CurrentManualRect.IsNull() ? 0 : imagePreviewViewModel.CurrentManualRect.Height;
                }
                else
                {
                    ThumbnailPreviewViewModel thumbnailPreviewViewModel = this.ThumbnailPreviewViewModel;
                    // Thumbnail mode uses the selected item's image size. An out-of-range or
                    // negative selection leaves both at 0.
                    if (thumbnailPreviewViewModel.ThumbailPreviewViewModelList.Count > thumbnailPreviewViewModel.CurrentSelectIndex && thumbnailPreviewViewModel.CurrentSelectIndex >= 0)
                    {
                        ThumbnailPreviewItemViewModel thumbnailPreviewItemViewModel = thumbnailPreviewViewModel.ThumbailPreviewViewModelList[thumbnailPreviewViewModel.CurrentSelectIndex];
                        singleWidth = thumbnailPreviewItemViewModel.Source.Width;
                        singleHeight = thumbnailPreviewItemViewModel.Source.Height;
                    }

                }

                // Pixel sizes become paper units by their share of the previewed image. For
                // example, a 500-pixel-wide frame on a 1000-pixel-wide image with a MaxWidth of 10
                // gives a width of 5.
                singleWidth = singleWidth / imageOriginWidth * maxWidth;
                singleHeight = singleHeight / imageOriginHeight * maxHeight;
            }

            double singleResolution = System.Convert.ToDouble(scanSettingsViewModel.ScanSettingScanResolutionTextBoxText);
            SharedRectParameterModel share = CurrentRectParameter.SharedRectParameterModel;
            double scanModel = share.ScanModel;
            // In multi-colour mode the estimate uses the variant currently shown: 0 colour, 1 gray
            // or 2 black-and-white.
            if (scanModel == 3)
            {
                scanModel = share.MultiColorShowType;
            }

            UnitModel currentUnitModel = scanSettingsViewModel.UnitModelList[scanSettingsViewModel.CurrentUnitModelSelected];
            // Only a zero-by-zero selection clears both output fields; a single zero side is still
            // formatted normally.
            if (singleWidth == 0 && singleHeight == 0)
            {
                scanSettingsViewModel.OutputWidth = "";
                scanSettingsViewModel.OutputHeight = "";
            }
            else
            {
                scanSettingsViewModel.OutputWidth = currentUnitModel.GetLenghtDisplayString(singleWidth);
                scanSettingsViewModel.OutputHeight = currentUnitModel.GetLenghtDisplayString(singleHeight);
            }
            // Bytes per pixel: 3 for colour, 1 for gray and 0.125 (one bit) for black-and-white.
            // Any other mode keeps the default of 3.
            double colorTimes = 3;
            switch ((int)scanModel)
            {
                case 0:
                    colorTimes = 3;
                    break;
                case 1:
                    colorTimes = 1;
                    break;
                case 2:
                    colorTimes = 0.125;
                    break;
            }
            // Example: 2 by 3 units at a resolution of 100 in colour gives 2*100*3*100*3 = 180000
            // bytes. One division by 1024 gives 175.78, so the text is 175.78KB. The loop tests
            // for greater than 1024, so exactly 1024 stays 1024.00B, and four or more divisions
            // are all labelled TB.
            double size = singleWidth * singleResolution * singleHeight * singleResolution * colorTimes;
            int unit = 0;
            string unitString = "B";
            while (size > 1024)
            {
                size /= 1024;
                unit++;
            }
            switch (unit)
            {
                case 0:
                    unitString = "B";
                    break;
                case 1:
                    unitString = "KB";
                    break;
                case 2:
                    unitString = "MB";
                    break;
                case 3:
                    unitString = "GB";
                    break;
                case 4:
                default:
                    unitString = "TB";
                    break;
            }

            // A zero-by-zero selection shows the localized unknown text and disables the units
            // control. Otherwise the size is shown with two decimals and the unit suffix, with no
            // space between them.
            if (singleWidth == 0 && singleHeight == 0)
            {
                scanSettingsViewModel.OutputMemorySize = this.ScanSettingsViewModel.ScanSettingsUnknow;
                scanSettingsViewModel.ScanSettingsUnitsIsEnable = false;
            }
            else
            {
                scanSettingsViewModel.OutputMemorySize = size.ToString("0.00") + unitString;
                scanSettingsViewModel.ScanSettingsUnitsIsEnable = true;
            }
        }

        //彩串黑设置
        public void UpdateAjustmentDialog()
        {
            // The front-side settings row is enabled only for multi-colour mode 3 and disabled for
            // every other scan mode.
            SharedRectParameterModel share = this.CurrentRectParameter.SharedRectParameterModel;
            int currentShowModel = share.ScanModel;
            if (currentShowModel == 3) //如果是多色模式
            {
                currentShowModel = share.MultiColorShowType;
                scanSettingsViewModel.ScanSettingsFrontSideStackPanelIsEnabled = true;
            }
            else
            {
                scanSettingsViewModel.ScanSettingsFrontSideStackPanelIsEnabled = false;
            }
        }

        #region 更新浏览参数相关

        public void UpdatePreview()
        {
            // With a preview image in framed mode, only the preview's scan-mode display is
            // switched, using the mode and its multi-colour variant. In every other case,
            // including framed mode without a source, the current frame or thumbnail item is
            // redrawn instead.
            if (imagePreviewViewModel.Source.IsNotNull() && PreviewType == 0)
            {
                SharedRectParameterModel shareModel = currentRectParameter.SharedRectParameterModel;
                imagePreviewViewModel.UpdateImagePreviewScanModel(shareModel.ScanModel, shareModel.MultiColorShowType);
            }
            else
            {
                UpdateCurrentPreview();
            }
        }

         public void UpdateCurrentPreview()
        {
            // Redraws only the selected element: the current manual frame in framed mode, or
            // otherwise the current thumbnail item.
            if (PreviewType == 0)
            {
                 imagePreviewViewModel.UpdateCurrentManualRectPreview();
            }
            else
            {
                thumbnailPreviewViewModel.UpdateCurrentItemPreview();
            }
        }

        public void UpdateFileNameInFileSaveSetting()
        {
            // Applies only when the date-based name is off. The next index from FileNameHelper is
            // appended to the prefix typed in the text box; a prefix Scan and an index text 12
            // give Scan12. That name replaces entry 0 of the file-name list, which must already
            // exist, and becomes the selection. With the date option on, nothing changes.
            if (this.FileNameSettingsViewModel.DateCheckBoxChecked == false)
            {
                this.FileNameSettingsViewModel.FileNameSettingsTextBlackText = FileNameHelper.GetCurrentIndex();
                this.FileSaveSettingsViewModel.FileSaveSettingsFileNameList[0] = this.FileNameSettingsViewModel.FileNameSettingsTextBoxText + this.FileNameSettingsViewModel.FileNameSettingsTextBlackText;
                this.FileSaveSettingsViewModel.FileSaveSettingsFileNameComboBoxSelected = 0;
            }
        }



         //得到扫描相关参数
         public tagIMAGEPARAMETERS[] GetParameter()
         {
             // Builds one tagIMAGEPARAMETERS per output image, in scan order. Without a preview it
             // uses one area from the selected paper size. Framed mode emits every manual frame,
             // and thumbnail mode (PreviewType 1) emits only checked items. Any other PreviewType
             // yields an empty array, and multi-colour rectangles can add up to three entries
             // each.
             tagIMAGEPARAMETERS[] imageParamaters = null;

             List<tagIMAGEPARAMETERS> imageParamaterList = new List<tagIMAGEPARAMETERS>();
             if (this.ImagePreviewViewModel.BitmapeImageSource.IsNull())
             {
                 int currentPaperSizeCompoboxSelectedIndex = scanSettingsViewModel.ScanSettingScanSizeComboBoxSelected;
                 PaperSizeModel currentPaperSize = scanSettingsViewModel.ScanSettingScanSizeComboBoxList[currentPaperSizeCompoboxSelectedIndex];
                 // Index 0 means the full scanner area. The rectangle spans
                 // PaperSizeModel.MaxWidth by MaxHeight, and each entry gets bCropMutiRect set to
                 // true, overriding the false that ConvertToImageParameter writes.
                 if (currentPaperSizeCompoboxSelectedIndex == 0)
                 {
                     currentPaperSize = new PaperSizeModel("", PaperSizeModel.MaxWidth, PaperSizeModel.MaxHeight);
                 }
                 // The paper rectangle is passed as left, top, right, bottom, so the right edge is
                 // Left plus Width; Left 1 with Width 8 gives a right edge of 9.
                 tagPOINTPARAM pointParaPinRect = new tagPOINTPARAM(currentPaperSize.Left, currentPaperSize.Top,currentPaperSize.Left + currentPaperSize.Width, currentPaperSize.Top + currentPaperSize.Height);
                 
                 List<tagIMAGEPARAMETERS> singleImageParamaterList = ConvertToImageParameterList(this.NoPreviewRectParameter, pointParaPinRect);
                 for (int singleIndex = 0; singleIndex < singleImageParamaterList.Count; singleIndex++)
                 {
                     tagIMAGEPARAMETERS singleImageParameter = singleImageParamaterList[singleIndex];
                     if (currentPaperSizeCompoboxSelectedIndex == 0)
                     {
                         singleImageParameter.bCropMutiRect = true;
                     }
                     imageParamaterList.Add(singleImageParameter);
                 }

             }
             else
            {
                if (PreviewType == 0)
                {
                    // Frames are emitted in ManualRectList order. GetFrameSize fills each frame's
                    // origin and size, and the parameters come from RectParameterList at the same
                    // index, so the two lists must stay aligned.
                    for (int index = imagePreviewViewModel.ManualRectList.Count, ii = 0; ii < index; ii++)
                    {
                        double frameStartX = 0;
                        double frameStartY = 0;
                        double frameWidth = 0;
                        double frameHeight = 0;
                        imagePreviewViewModel.GetFrameSize(ii, ref frameStartX, ref frameStartY, ref frameWidth, ref frameHeight);
                        tagPOINTPARAM pointParaPinRect = new tagPOINTPARAM(frameStartX, frameStartY, frameStartX + frameWidth, frameStartY + frameHeight);
                        List<tagIMAGEPARAMETERS> singleImageParamaterList = ConvertToImageParameterList(imagePreviewViewModel.RectParameterList[ii], pointParaPinRect);
                        for (int singleIndex = 0; singleIndex < singleImageParamaterList.Count; singleIndex++)
                        {
                            tagIMAGEPARAMETERS singleImageParameter = singleImageParamaterList[singleIndex];
                            // Rotation code 4 is kept as it is. Any other code is replaced from
                            // the preview's whole-image rotation angle when GetRealRotateAG
                            // recognises that angle.
                            if (singleImageParameter.nRotateAG != 4)
                            {
                                GetRealRotateAG(ref singleImageParameter.nRotateAG, imagePreviewViewModel.RotateTransformAngle);
                            }
                            imageParamaterList.Add(singleImageParameter);
                        }
                    }
                }
                else if (PreviewType == 1)
                {
                    for (int i = 0; i < this.ThumbnailPreviewViewModel.ThumbailPreviewViewModelList.Count; i++)
                    {
                        // Only checked thumbnails are scanned. Unchecked ones are skipped, and the
                        // order of the remaining ones is unchanged.
                        if (this.ThumbnailPreviewViewModel.ThumbailPreviewViewModelList[i].IsChecked == true)
                        {
                            // The four corners are copied in left-top, right-top, right-bottom,
                            // left-bottom order, converted by GetFrameSize against the preview
                            // image's width and height, and passed as a four-point rectangle.
                            var rect = this.ThumbnailPreviewViewModel.ThumbailPreviewViewModelList[i].RectParameter.CurrentRect;
                            System.Windows.Point lt = new System.Windows.Point(rect.Points[0].X, rect.Points[0].Y);
                            System.Windows.Point rt = new System.Windows.Point(rect.Points[1].X, rect.Points[1].Y);
                            System.Windows.Point rb = new System.Windows.Point(rect.Points[2].X, rect.Points[2].Y);
                            System.Windows.Point lb = new System.Windows.Point(rect.Points[3].X, rect.Points[3].Y);

                            this.ThumbnailPreviewViewModel.GetFrameSize(i, ref lt, ref rt, ref rb, ref lb, imagePreviewViewModel.BitmapeImageSource.Width, imagePreviewViewModel.BitmapeImageSource.Height);

                            tagPOINTPARAM pointParaPinRect = new tagPOINTPARAM(lt, rt, rb, lb);
                            List<tagIMAGEPARAMETERS> singleImageParamaterList = ConvertToImageParameterList(this.ThumbnailPreviewViewModel.ThumbailPreviewViewModelList[i].RectParameter, pointParaPinRect);
                            for (int singleIndex = 0; singleIndex < singleImageParamaterList.Count; singleIndex++)
                            {
                                tagIMAGEPARAMETERS singleImageParameter = singleImageParamaterList[singleIndex];
                                if (singleImageParameter.nRotateAG != 4)
                                {
                                    // Thumbnails use their own Angle rather than the preview's
                                    // rotation, so each item can turn out differently.
                                    double realRotateAG = this.ThumbnailPreviewViewModel.ThumbailPreviewViewModelList[i].Angle;
                                    GetRealRotateAG(ref singleImageParameter.nRotateAG, realRotateAG);
                                }
                                imageParamaterList.Add(singleImageParameter);
                            }
                        }
                    }
                }
			}	

            imageParamaters = imageParamaterList.ToArray();

            return imageParamaters;
         }

         public void GetRealRotateAG(ref int nRotateAG, double dAngle)
         {
             // Maps a preview angle in degrees to the scanner rotation code: 90 or -270 gives 1,
             // 180 gives 2, and -90 or 270 gives 3. Code 4 and angle 0 leave the code alone, as
             // does any other angle, such as -180 or 360. The code is replaced, not combined: a
             // rect set to code 2 previewed at 90 degrees ends up as 1. Exact double comparison
             // means 89.999 does not match.
             if (nRotateAG != 4 && dAngle != 0)
             {
                 if (dAngle == 90 || dAngle == -270)
                 {
                     nRotateAG = 1;
                 }
                 else if (dAngle == 180)
                 {
                     nRotateAG = 2;
                 }
                 else if (dAngle == -90 || dAngle == 270)
                 {
                     nRotateAG = 3;
                 }
             }
         }

         public List<tagIMAGEPARAMETERS> ConvertToImageParameterList(RectParameterModel model, tagPOINTPARAM paperSize)
         {
             // Expands one rectangle into its outputs. Multi-colour mode 3 adds one entry per
             // enabled variant in the fixed order RGB, gray, black-and-white, passing 0, 1 or 2 as
             // colorModel, so no enabled variant gives an empty list. Other modes give exactly one
             // entry built with the default colorModel.
             List<tagIMAGEPARAMETERS> imageParamaterList = new List<tagIMAGEPARAMETERS>();
             SharedRectParameterModel singleSharedModel = model.SharedRectParameterModel;
             if (singleSharedModel.ScanModel == 3)
             {
                 if (singleSharedModel.IsMultiColorRGBAvailable)
                 {
                     tagIMAGEPARAMETERS imageParamateItem = ConvertToImageParameter(model, paperSize, 0);
                     imageParamaterList.Add(imageParamateItem);
                 }
                 if (singleSharedModel.IsMultiColorGrayAvailable)
                 {
                     tagIMAGEPARAMETERS imageParamateItem = ConvertToImageParameter(model, paperSize, 1);
                     imageParamaterList.Add(imageParamateItem);
                 }
                 if (singleSharedModel.IsMultiColorBWAvailable)
                 {
                     tagIMAGEPARAMETERS imageParamateItem = ConvertToImageParameter(model, paperSize, 2);
                     imageParamaterList.Add(imageParamateItem);
                 }
             }
             else
             {
                 tagIMAGEPARAMETERS imageParamateItem = ConvertToImageParameter(model, paperSize);
                 imageParamaterList.Add(imageParamateItem);
             }
             return imageParamaterList;
         }

        #endregion

        #region Social Control 操作相关

        //彩串黑
        public static tagIMAGEPARAMETERS ConvertToImageParameter(RectParameterModel model, tagPOINTPARAM paperSize, int colorModel = -1)
        {
            // Translates one rectangle's settings into the scanner's parameter struct. In
            // multi-colour mode 3, colorModel becomes nScanModel and indexes
            // ScanModelRectParameterModelArray, so it must be 0, 1 or 2 there. Other modes use the
            // rect's own scan mode and per-mode settings. Groups of fields are filled only for the
            // modes they apply to; the rest keep the values from the tagIMAGEPARAMETERS(1)
            // constructor.
            SharedRectParameterModel sharedModel = model.SharedRectParameterModel;

            ScanModelRectParameterModel scanModelModel = null;

            tagIMAGEPARAMETERS imageParameter = new tagIMAGEPARAMETERS(1);
            // The three multi-output flags are copied in every mode, not only in mode 3.
            imageParameter.bMultipleOutput_RGB_Positive = sharedModel.IsMultiColorRGBAvailable;
            imageParameter.bMultipleOutput_Gray_Positive = sharedModel.IsMultiColorGrayAvailable;
            imageParameter.bMultipleOutput_BW_Positive = sharedModel.IsMultiColorBWAvailable;

            imageParameter.pointParamPaper = paperSize;

            imageParameter.nOrignalType = sharedModel.OriginalType;
            if (sharedModel.ScanModel != 3)
            {
                imageParameter.nScanModel = sharedModel.ScanModel;
                scanModelModel = sharedModel.CurrentScanModelRectParameterModel;
            }
            else
            {
                imageParameter.nScanModel = colorModel;
                scanModelModel = sharedModel.ScanModelRectParameterModelArray[colorModel];
            }
            // Cleared here for every area. GetParameter sets it back to true for the full-area
            // scan when no preview exists.
            imageParameter.bCropMutiRect = false;

            // model.DPI is an index into the resolution list, not a DPI value. With a list holding
            // 150, 300 and 600, DPI 2 yields 600, parsed by Convert.ToInt32.
            imageParameter.nImageDPI = Convert.ToInt32(MainViewModel.scanSettingsViewModel.ScanSettingScanResolutionListBoxList[model.DPI]);
           

            // Hue, saturation and colour balance apply to colour output only. The int casts
            // truncate toward zero, so 12.9 becomes 12 and -12.9 becomes -12.
            if (imageParameter.nScanModel == 0)
            {
                imageParameter.nHue = (int)model.Hue;
                imageParameter.nSaturation = (int)model.Saturation;

                imageParameter.nColorBalanceR = (int)model.ColorBalanceCyanRed;
                imageParameter.nColorBalanceG = (int)model.ColorBalanceMagentaGreen;
                imageParameter.nColorBalanceB = (int)model.ColorBalanceYellowBlue;
            }

            // Brightness, contrast, shadows, highlights and the curve tables apply to both colour
            // and gray output.
            if (imageParameter.nScanModel == 0 || imageParameter.nScanModel == 1)
            {
                imageParameter.nBrightness = (int)model.Brightness;
                imageParameter.nContrast = (int)model.Contrast;
                imageParameter.nShadows = (int)model.Shadows;
                imageParameter.nHighLight = (int)model.Highlight;

                imageParameter.nCurveType = model.CurveTpye;
                imageParameter.curveTableArrayRGB = model.CurveRGB;
                imageParameter.curveTableArrayR = model.CurveR;
                imageParameter.curveTableArrayG = model.CurveG;
                imageParameter.curveTableArrayB = model.CurveB;


                // Colour keeps the rect's curve type and all four tables. Gray forces curve type 0
                // and uses the RGB table as its single curve.
                if (imageParameter.nScanModel == 0)
                {
                    imageParameter.nCurveType = model.CurveTpye;
                    imageParameter.curveTableArrayRGB = model.CurveRGB;
                    imageParameter.curveTableArrayR = model.CurveR;
                    imageParameter.curveTableArrayG = model.CurveG;
                    imageParameter.curveTableArrayB = model.CurveB;
                }
                else
                {

                    imageParameter.nCurveType = 0;
                    imageParameter.curveTableArrayRGB = model.CurveRGB;
                }

            }

            // Colour dropout applies to gray and black-and-white. The colour index is shifted by
            // one when cast to COLORFILTER, so selection 0 becomes enum value 1.
            if (imageParameter.nScanModel == 1 || imageParameter.nScanModel == 2)
            {
                imageParameter.colorFilter = (COLORFILTER)(model.SelectColor + 1);
                imageParameter.nColorFilterValue = (int)model.ColorDropoutFilterThreshold;
            }

            // Black-and-white conversion method: 0 for automatic threshold, 1 for manual threshold
            // and 2 for halftone. Any other value sets none of them.
            if (imageParameter.nScanModel == 2)
            {
                switch (model.ConversionMethod)
                {
                    case 0:
                        imageParameter.bAutoThreshold = true;
                        break;
                    case 1:
                        // The manual threshold is rescaled by (v + 100) * 1.275 and truncated:
                        // -100 gives 0, 0 gives 127 and 100 gives 255.
                        imageParameter.nThreshold = (int)(((model.FilterThresholds + 100)) * 1.275);
                        break;
                    case 2:
                        imageParameter.bHalftone = true;

                        imageParameter.nHalftoneParam = model.HalftonePattem;
                        // Edge refinement is scaled by 2.55 and truncated: 50 gives 127 and 100
                        // gives 255.
                        imageParameter.nEdgeRefinement = (int)((model.EdgeRefinement) * 2.55);
                        break;
                    default:
                        break;
                }
            }

            //后期处理
            imageParameter.bAutoLevels = scanModelModel.IsAutoLevel;
            // Post-processing options come from scanModelModel, the per-mode settings picked
            // above, so each multi-colour variant carries its own choices. Auto levels and
            // descreening are copied at every resolution.
            imageParameter.bEraseAnilox = scanModelModel.IsDescreening;
            // Unsharp mask and colour restoration are copied only below 1200 DPI. At 1200 or more,
            // those fields keep their constructor values.
            if (imageParameter.nImageDPI < 1200)
            {
                imageParameter.bUnsharp = scanModelModel.IsUnsharpMask;
                imageParameter.nUnsharpValue = scanModelModel.UnsharpMaskType;

                imageParameter.bColorRestoration = scanModelModel.IsColorRestoration;
            }
        
            imageParameter.bDustRemoval = scanModelModel.IsDustRemoval;
            imageParameter.nDustRemovalParam = scanModelModel.DustRemovalType;

            imageParameter.bEraseNoise = scanModelModel.IsDenoise;
            imageParameter.nEraseNoiseValue = scanModelModel.DenoiseType;

            imageParameter.bAutoTextEnhance = scanModelModel.IsTextEnhancement;
            imageParameter.bRemoveBinderHoles = scanModelModel.IsPunchHolesRemoval;

            imageParameter.bBackgroundSmooth = scanModelModel.IsSmoothing;

            // Smoothing type 1 turns background colour smoothing on and 0 turns it off. Any other
            // value leaves the field as the constructor set it.
            switch (scanModelModel.SmoothingType)
            {
                case 0:
                    imageParameter.bBackgroundColorSmooth = false;
                    break;
                case 1:
                    imageParameter.bBackgroundColorSmooth = true;
                    break;
                default:
                    break;
            }

            // Edge correction fill: type 0 requests automatic repair, type 1 fills the image sides
            // with white (255, 255, 255), and type 2 fills them with black (0, 0, 0).
            if (sharedModel.IsEdgeCorrection)
            {
                switch (sharedModel.EdgeCorrectionFillColorType)
                {
                    case 0:
                        imageParameter.bAutoRepair = true;
                        break;
                    case 1:
                        imageParameter.bImageSide = true;

                        imageParameter.nImageSideColorColor_R = 255;
                        imageParameter.nImageSideColorColor_G = 255;
                        imageParameter.nImageSideColorColor_B = 255;
                        break;
                    case 2:
                        imageParameter.bImageSide = true;

                        imageParameter.nImageSideColorColor_R = 0;
                        imageParameter.nImageSideColorColor_G = 0;
                        imageParameter.nImageSideColorColor_B = 0;
                        break;
                }

                // Fill-area margins are treated as millimetres, converted to inches and then to
                // pixels at the scan DPI, with truncation. For example, 10 at 300 DPI gives 10 *
                // 0.0393701 * 300 = 118.11, so 118 pixels.
                double unit2inch = 0.0393701;//inch

                imageParameter.nImageSide_Left = (int)(sharedModel.EdgeCorrectionFillAreaLeft * unit2inch * imageParameter.nImageDPI);
                imageParameter.nImageSide_Up = (int)(sharedModel.EdgeCorrectionFillAreaTop * unit2inch * imageParameter.nImageDPI);
                imageParameter.nImageSide_Right = (int)(sharedModel.EdgeCorrectionFillAreaRight * unit2inch * imageParameter.nImageDPI);
                imageParameter.nImageSide_Down = (int)(sharedModel.EdgeCorrectionFillAreaBottom * unit2inch * imageParameter.nImageDPI);


            }

            //page setting

            imageParameter.nRotateAG = sharedModel.RotationType;
            // Rotation types 2 and 3 swap when copied to nRotateAG, so 2 becomes 3 and 3 becomes
            // 2. Types 0, 1 and any other value pass through unchanged. GetParameter may later
            // replace the result from the preview angle unless the code is 4.
            switch (sharedModel.RotationType)
            {
                case 2:
                    imageParameter.nRotateAG = 3;//逆时针
                    break;
                case 3:
                    imageParameter.nRotateAG = 2;//顺时针                   
                    break;
                
            }

            // Mirror type 1 sets horizontal mirroring and type 2 sets vertical flip. Other values
            // leave both flags as the constructor set them.
            switch (sharedModel.MirroeType)
            {
                case 1:
                    imageParameter.bMirror = true;//水平镜像
                    imageParameter.bFlip = false;
                    break;
                case 2:
                    imageParameter.bMirror = false;
                    imageParameter.bFlip = true;
                    break;
                default:
                    break;
            }

            // Colour inversion is copied as set, in every scan mode.
            imageParameter.bInverse = sharedModel.IsInvert;
            return imageParameter;
        }
        #endregion
	}
}

/*
 * Bindable state for one thumbnail preview item, where every setter except the one for
 * RectParameter raises change notification for its property. Setting PtrSrc stores a native image
 * handle and renders it into Source straight away. UpdateImage later re-renders Source from that
 * same handle, processed with the current RectParameter.
 */
using System;
using System.Windows.Media;
using SyteVia.Models;
using SyteVia.Services;

namespace SyteVia.ViewModels
{
    public class ThumbnailPreviewItemViewModel : BaseViewModel
    {
        private string name;
        private bool isChecked;
        private ImageSource source;
        private double angle;
        private double actualHeight;
        private double actualWidth;
        private RectParameterModel rectParameter;
        /// <summary>
        /// Handle to the unprocessed native image. UpdateImage reads it but never releases or
        /// replaces it, so it can be processed again and again.
        /// </summary>
        private nint ptrSrc = IntPtr.Zero;

        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                OnPropertyChanged("Name");
            }
        }

        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                OnPropertyChanged("IsChecked");
            }
        }

        public ImageSource Source
        {
            get { return source; }
            set
            {
                source = value;
                OnPropertyChanged("Source");
            }
        }

        public double Angle
        {
            get { return angle; }
            set
            {
                angle = value;
                OnPropertyChanged("Angle");
            }
        }

        public double ActualHeight
        {
            get { return actualHeight; }
            set { actualHeight = value; OnPropertyChanged("ActualHeight"); 
            }
        }

        public double ActualWidth
        {
            get { return actualWidth; }
            set
            {
                actualWidth = value;
                OnPropertyChanged("ActualWidth");
            }
        }

        public nint PtrSrc
        {
            get { return ptrSrc; }
            set
            {
                ptrSrc = value;

                Source = ImageProcessHelper.GetImage(value);
            }
        }

        /// <summary>
        /// Setting this raises no notification and leaves Source unchanged, so UpdateImage must be
        /// called to show the new parameters.
        /// </summary>
        public RectParameterModel RectParameter
        {
            get { return rectParameter; }
            set { rectParameter = value; }
        }

        public void UpdateImage()
        {
            var ptrSrcTmp = ptrSrc;
            var ptrSrcSub = ImageProcessHelper.PreviewProcess(ptrSrcTmp, rectParameter);
            var ptrDst = ImageProcessHelper.Process(ptrSrcSub, rectParameter, 0, 0, 0, 0);
            Source = ImageProcessHelper.GetImage(ptrDst);
            // The two intermediate images are released only after GetImage has produced Source
            // from ptrDst, and the source handle is left alone.
            ImageProcessHelper.ReleaseImage(ptrSrcSub);
            ImageProcessHelper.ReleaseImage(ptrDst);
        }
    }
}

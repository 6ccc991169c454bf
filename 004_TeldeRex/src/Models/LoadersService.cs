/*
 * Shows and closes one MockupLoader instance that the constructor creates and every call reuses. A
 * private flag tracks whether it is up, so a repeated show or close does nothing.
 */
using System;
using Common.Loader;
using TeldeRex.Loaders;

namespace TeldeRex.Models
{
    /// <summary>
    /// Is designed for displaing and hiding loader.
    /// </summary>
    public class LoadersService : ILoadersService
    {
        #region Fields

        private readonly MockupLoader _loader;

        private bool _isSaveLoaderChildWindowShowing;

        #endregion

        #region Ctor

        public LoadersService()
        {
            _loader = new MockupLoader();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Shows TeldeRexLoader if IsSaveLoaderChildWindowShowing false
        /// </summary>
        public void ShowTeldeRexLoader()
        {
            if (!_isSaveLoaderChildWindowShowing)
            {
                _loader.Show();
                // The animation is started after the window is shown, on each display.
                _loader.Storyboard1.Begin();
                _isSaveLoaderChildWindowShowing = true;
            }
        }
        
        /// <summary>
        /// Close TeldeRexLoader if IsSaveLoaderChildWindowShowing
        /// </summary>
        public void CloseTeldeRexLoader()
        {
            if (_isSaveLoaderChildWindowShowing)
            {
                // Setting DialogResult is the close signal; the same instance is shown again on
                // the next call.
                _loader.DialogResult = new Boolean?(true);
                _isSaveLoaderChildWindowShowing = false;
            }
        }

        #endregion
    }
}

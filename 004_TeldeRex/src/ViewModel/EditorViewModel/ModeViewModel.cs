#if SILVERLIGHT

using System.Windows;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ViewModel.EditorViewModel
{
	public class ModeViewModel : Model
	{
		private ModeType _modeType;
		private Visibility _mainMenuVisible;
		private Visibility _toolBarVisibility;

	    public ModeType ModeType
	    {
	        get { return _modeType; }
	        set
	        {
	            _modeType = value;
	            OnPropertyChanged("ModeType");
	            SetViewState();
	        }
	    }


		public Visibility MainMenuVisible
		{
		    get { return _mainMenuVisible; }
		    set
		    {
		        _mainMenuVisible = value;
				OnPropertyChanged("MainMenuVisible");
				OnPropertyChanged("PresentationUIVisible");
		    }
		}

        public Visibility ToolBarVisibility
        {
            get { return _toolBarVisibility; }
            set
            {
                _toolBarVisibility = value;
                OnPropertyChanged("ToolBarVisibility");
				OnPropertyChanged("PresentationUIVisible");
            }
        }

		public Visibility PresentationUIVisible
		{
			get
			{
				if (_mainMenuVisible != Visibility.Visible)
				{					
					return Visibility.Visible;
				}

				return Visibility.Collapsed;
			}
		}
		
	    private void SetViewState()
		{
			switch (ModeType)
			{
				case ModeType.Normal:
					MainMenuVisible = Visibility.Visible;
					break;
				case ModeType.Presentation:
					MainMenuVisible = Visibility.Collapsed;
					break;
				case ModeType.Readonly:
					MainMenuVisible = Visibility.Collapsed;
					break;
				default:
					MainMenuVisible = Visibility.Collapsed;
					break;
			}
		}
	}
}
#endif

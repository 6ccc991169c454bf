#if SILVERLIGHT

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Common;
using Common.IServices;
using Common.StaticInformation;
using VELDATIX.Controls;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using TeldeRex.Controls;
using TeldeRex.ObjectModel;
using TeldeRex.Logger;
using TeldeRex.RIA.Services.Web;
using TeldeRex.RIA.Services.Web.Enum;
using NLog;

namespace TeldeRex.ViewModel.EditorViewModel
{
	public static class MainPageExtansions
	{
		private static readonly NLog.Logger Log = LogManager.GetCurrentClassLogger();

		#region appication rcp 

		private static ILoadProjectService projectLoadService
		{
			get { return ServiceLocator.Current.GetInstance<ILoadProjectService>(); }
		}

		private static IPopupService popupService
		{
			get { return ServiceLocator.Current.GetInstance<IPopupService>(); }
		}
#endregion

		public static void SelectionChangedCommandExecute(object obj)
		{
			try
			{
				var item = obj as MenuBarItem;
				if (item == null)
					return;
				var itemName = item.Name;

                switch (itemName)
                {
                    case "FileNewMenuBarItem":
                        {
                            projectLoadService.LoadEmptyProject();
                            break;
                            
                        }

                    case "FileAddMenuBarItem":
                        {
                            ProjectViewModel.Instance.Model.AddCommand.Execute(null);
                            
                            break;
                        }
                    case "FileLocalLoadMenuBarItem":
                        {
                            ProjectViewModel.Instance.LocalLoad();
                            break;

                        }
                    case "FileLocalSaveMenuBarItem":
                        {
                            ProjectViewModel.Instance.Save();
                            break;

                        }
                    case "FileCloudLoadMenuBarItem":
                        {
                            ProjectViewModel.Instance.LoadFromWeb();
                            break;

                        }
                    case "FileCloudSaveMenuBarItem":
                        ProjectViewModel.Instance.SaveInWeb();
                        break;
                    case "FileDeleteMenuBarItem":
                        {
                            ProjectViewModel.Instance.Model.RemoveCommand.Execute(null);
                            break;

                        }
                    case "FileExportSelectedToPNGMenuBarItem":
                        {
                            ProjectViewModel.Instance.ExportScreenToPng();
                            break;

                        }
                    case "FileExportAllToPNGMenuBarItem":
                        {
                            if (UserInformation.CurrentUserModel.AllowExport)
                            {
                                ProjectViewModel.Instance.ExportAllScreensToPng();    
                            }
                            else 
                            {
                                popupService.ShowValidationmessage(PaymentValidationResult.Unauthorized);
                            }

                            break;

                        }

                    case "FileExportSelectedToPDFMenuBarItem":
                        {
                            if (UserInformation.CurrentUserModel.AllowExport)
                            {
                                ProjectViewModel.Instance.ExportScreenToPdf();
                            }
                            else
                            {
                                popupService.ShowValidationmessage(PaymentValidationResult.Unauthorized);
                            }

                            break;
                            
                        }

                    case "FileExportSelectedToWordMenuBarItem":
                        {
                            if (UserInformation.CurrentUserModel.AllowExport)
                            {
                                ProjectViewModel.Instance.ExportScreenToWord();
                            }
                            else
                            {
                                popupService.ShowValidationmessage(PaymentValidationResult.Unauthorized);
                            }
                            break;
                            
                        }

                    case "FileExportAllToWordMenuBarItem":
                        {
                            if (UserInformation.CurrentUserModel.AllowExport)
                            {
                                ProjectViewModel.Instance.ExportAllScreensToWord();
                            }
                            else
                            {
                                popupService.ShowValidationmessage(PaymentValidationResult.Unauthorized);
                            }
                            break;
                            
                        }

                    case "FileExportSelectedToPowerPointMenuBarItem":
                        {
                            if (UserInformation.CurrentUserModel.AllowExport)
                            {
                                ProjectViewModel.Instance.ExportScreenToPowerPoint();
                            }
                            else
                            {
                                popupService.ShowValidationmessage(PaymentValidationResult.Unauthorized);
                            }
                            break;
                            
                        }

                    case "FileExportAllToPowerPointMenuBarItem":
                        {
                            if (UserInformation.CurrentUserModel.AllowExport)
                            {
                                ProjectViewModel.Instance.ExportAllScreensToPowerPoint();
                            }
                            else
                            {
                                popupService.ShowValidationmessage(PaymentValidationResult.Unauthorized);
                            }
                            break;

                        }

                    case "FileExportAllScreensToPdfMenuBarItem":
                        {
                            if (UserInformation.CurrentUserModel.AllowExport)
                            {
                                ProjectViewModel.Instance.ExportAllScreenToPdf();
                            }
                            else
                            {
                                popupService.ShowValidationmessage(PaymentValidationResult.Unauthorized);
                            }
                            break;
                        }

                    case "HelpUsefullLinksMenuBarItem":
                        {
                            new OOBHyperlinkButton("http://www.app-site.example/download/").ClickMe();
                            break;
                            
                        }

                    case "HelpVideoTutorialstMenuBarItem":
                        {
                            new OOBHyperlinkButton("http://www.app-site.example/video-tutorials/").ClickMe();
                            break;
                        }
                    case "HelpSupportMenuBarItem":
                        {
                            new OOBHyperlinkButton("http://www.app-site.example/support/").ClickMe();
                            break;

                        }

                    case "HelpAboutMenuBarItem":
                        {
                            About();
                            
                            break;
                        }

                    case "MainHomeUndoMenuBarItem":
                        {
                            ProjectViewModel.Instance.Model.SelectedItem.Undo();
                            break;
                        }
                    case "MainHomeRedoMenuBarItem":
                        {
                            ProjectViewModel.Instance.Model.SelectedItem.Redo();
                            break;

                        }
                    case "MainHomeCutMenuBarItem":
                        {
                            ProjectViewModel.Instance.Model.SelectedItem.Cut();
                            break;

                        }
                    case "MainHomeCopyMenuBarItem":
                        {
                            ProjectViewModel.Instance.Model.SelectedItem.Copy();
                            break;

                        }
                    case "MainHomePasteMenuBarItem":
                        {
                            ProjectViewModel.Instance.Model.SelectedItem.Paste();
                            break;

                        }
                    case "MainHomeDeleteMenuBarItem":
                        {
                            ProjectViewModel.Instance.Model.SelectedItem.Delete();
                            break;

                        }
                    case "MainHomeCloneMenuBarItem":
                        ProjectViewModel.Instance.Model.SelectedItem.Clone();
                        break;
                    case "MainHomeSelectAllMenuBarItem":
                        ProjectViewModel.Instance.Model.SelectedItem.SelectAll();
                        break;
                    case "MainHomeGroupMenuBarItem":
                        ProjectViewModel.Instance.Model.SelectedItem.Group();
                        break;
                    case "MainHomeUngroupMenuBarItem":
                        ProjectViewModel.Instance.Model.SelectedItem.Ungroup();
                        break;
                    case "MainHomeLockMenuBarItem":
                        ProjectViewModel.Instance.Model.SelectedItem.Lock();
                        break;
                    case "MainHomeUnLockMenuBarItem":
                        ProjectViewModel.Instance.Model.SelectedItem.UnLock();
                        break;
                    case "MainViewZoomInMenuBarItem":
                        ProjectViewModel.Instance.Model.SelectedItem.ZoomInCommand.Execute(null);
                        break;
                    case "MainViewZoomOutMenuBarItem":
                        ProjectViewModel.Instance.Model.SelectedItem.ZoomOutCommand.Execute(null);
                        break;
                    case "MainViewZoomFitMenuBarItem":
                        ProjectViewModel.Instance.Model.SelectedItem.ZoomFitCommand.Execute(null);
                        break;
                    case "MainViewActualSizeMenuBarItem":
                        ProjectViewModel.Instance.Model.SelectedItem.ActualSizeCommand.Execute(null);
                        break;
                }
			}
			catch (Exception ex)
			{
                Log.Error(String.Format("{0} \n {1}\n {2}", ex.GetType(), ex.Message, ex.StackTrace));
                SoftwareStatisticsService.AddEvent(StatisticsEventValues.HelpPanel, ex.GetType().ToString(), ex.Message);
                SoftwareStatisticsService.AddEvent(StatisticsEventValues.Error, StatisticsEventValues.MenuBarTopUpdate, ex.Message);
			}
            

		}

		public static void About()
		{
			try
			{
				var childWindow = new ChildWindow {Title = "About TeldeRex"};

				var content = new Grid {Width = 250.0, Height = 200.0,};
				content.RowDefinitions.Add(new RowDefinition());
				content.RowDefinitions.Add(new RowDefinition());
				content.RowDefinitions.Add(new RowDefinition());

				var logo = new System.Windows.Controls.Image {Height = 40.0, Source = new BitmapImage(new Uri("/Resources/Images/mockupmobile-logo-300px.png", UriKind.RelativeOrAbsolute))};
				content.Children.Add(logo);
				Grid.SetRow(logo, 0);

				var producerInfo = new TextBlock
				                   	{
				                   		Text = "Version: " + VersionInfo.Version +
				                   		       "\nExample Software 2011. All rights reserved.\nwww.app-site.example",
				                   		HorizontalAlignment = HorizontalAlignment.Center,
				                   		VerticalAlignment = VerticalAlignment.Center,
				                   		TextAlignment = TextAlignment.Center,
				                   	};
				content.Children.Add(producerInfo);
				Grid.SetRow(producerInfo, 1);

				var link = new HyperlinkButton
				           	{
				           		Content = "Support: support@vendor.example",
				           		NavigateUri = new Uri("mailto:support@vendor.example?subject=Support", UriKind.Absolute),
				           		TargetName = "_blank",
				           		HorizontalAlignment = HorizontalAlignment.Center,
				           		VerticalAlignment = VerticalAlignment.Bottom,
				           		IsTabStop = false,

				           	};
				content.Children.Add(link);
				Grid.SetRow(link, 2);

				var grediant = new GradientStopCollection
				               	{
				               		new GradientStop {Color = Colors.Gray, Offset = 0.0},
				               		new GradientStop {Color = Colors.LightGray, Offset = 0.5},
				               	};
				childWindow.Content = new Border
				                      	{
				                      		Child = content,
				                      		CornerRadius = new CornerRadius(10.0),
				                      		BorderThickness = new Thickness(1.0),
				                      		BorderBrush = new SolidColorBrush(Colors.Black),
				                      		Background = new LinearGradientBrush
				                      		             	{
				                      		             		EndPoint = new Point(0.5, 1.0),
				                      		             		StartPoint = new Point(0.5, 0.0),
				                      		             		GradientStops = grediant,
				                      		             	}
				                      	};
				childWindow.Show();

			}
			catch (Exception ex)
			{
                Log.Error(String.Format("{0} \n {1}\n {2}", ex.GetType(), ex.Message, ex.StackTrace));
                SoftwareStatisticsService.AddEvent(StatisticsEventValues.HelpPanel, ex.GetType().ToString(), ex.Message);
                SoftwareStatisticsService.AddEvent(StatisticsEventValues.Error, StatisticsEventValues.HelpAboutMenuBarItem, ex.Message);
			}
		}
	}
}
#endif

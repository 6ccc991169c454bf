/*
 * Saves the open project to a file the user picks, either as a .zip package or as a .mbx file.
 * Save blocks projects owned by another user, shows a SaveFileDialog, refreshes and serializes the
 * project, and picks the format from the chosen file's extension. The zip form stores every image
 * from isolated storage under the PrefixConstants.Images folder, followed by the serialized
 * project under the default project name. Errors are logged, and in Save they are also recorded as
 * statistics events, instead of being rethrown.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Windows.Controls;
using CommonWebService.Models.ProjectSharing;
using ICSharpCode.SharpZipLib.Zip;
using TeldeRex.Helpers;
using TeldeRex.Models.ProjectSync;
using TeldeRex.ViewModel.EditorViewModel;
using TeldeRex.ObjectModel;
using Common;
using Microsoft.Practices.ServiceLocation;
using Common.Assets.Resources;
using NLog;
using Common.IServices;

namespace TeldeRex.ViewModel.SaveProject
{
    public static class SaveProjectLocalService
    {
        private static readonly NLog.Logger Logger = LogManager.GetCurrentClassLogger();

	    public static void Save()
		{
			Logger.Info("Save()");

			// A null OwnerId means no owner check. Otherwise the current user's ID string must
			// match, or the save stops after a notice.
			if(ProjectViewModel.Instance.Project.OwnerId != null)
			{
				if(ProjectViewModel.Instance.Project.OwnerId != global::Common.StaticInformation.UserInformation.CurrentUserModel.UserId.ToString())
				{
					ServiceLocator.Current.GetInstance<IPopupService>().ShowNotificationWindow(DialogMessageResources.NotificationChildWindowPrivateProjectSaveAsLimitation, DialogMessageResources.NotificationChildWindowTitle);
					return;
				}
			}

			try
			{
				var dialog = new SaveFileDialog() 
					{
						DefaultExt = ApplicationStringsResources.SaveFileDialogDefaultExt,
						Filter = ApplicationStringsResources.SaveFileDialogFilter,
						FilterIndex = 1
					};
				// ShowDialog returns bool?, and a cancelled dialog gives false, so nothing is
				// written.
				if(dialog.ShowDialog().Value)
				{
					var destinationStream = dialog.OpenFile();
					ProjectViewModel.Instance.RefreshProject();

					// Serialization runs after RefreshProject, so the bytes come from the
					// refreshed Project.
					var projectBytes = Serializer.ToBytes(ProjectViewModel.Instance.Project);

					// The extension test ignores case. A name ending in neither .zip nor .mbx
					// writes nothing and shows no message.
					if(dialog.SafeFileName.ToLower().EndsWith(".zip"))
					{
						ZipProjectFile(destinationStream, projectBytes);
					}
					else if(dialog.SafeFileName.ToLower().EndsWith(".mbx"))
					{
						TeldeRex.ViewModel.Export.ExportHelper.SaveFile(projectBytes, destinationStream, true);
						ShowSaveComleteMessage();
					}
				}
			}
			catch(Exception ex)
			{
				// Any failure in the dialog, the serialization or the .mbx write ends here, and
				// the user sees no message.
				Logger.Error("{0}#{1}#{2}", ex.GetType(), ex.Message, ex.StackTrace);

				SoftwareStatisticsService.AddEvent("Error", ex.GetType().ToString(), ex.Message);
				SoftwareStatisticsService.AddEvent("Error_SaveProjectLocalService_Save", "Message", ex.Message);
			}
		}

	    private static void ZipProjectFile(Stream destinationStream, byte[] projectBytes)
        {
            try
            {
                Logger.Info("ZipProjectFile");
                var sessionImages = IsolatedStorageFileHelper.GetAllImagesFromIsoStor();

			    using(var resultZipOutputStream = new ZipOutputStream(destinationStream))
			    {
				    // Level 1 is SharpZipLib's fastest deflate setting, which trades output size
				    // for speed.
				    resultZipOutputStream.SetLevel(1);

				    if (sessionImages.Count > 0)
				    {
					    foreach (var isoImage in sessionImages)
					    {
						    // For example, an image named a.png becomes the entry "<Images
						    // prefix>/a.png".
						    var entry = new ZipEntry(String.Format("{0}/{1}", PrefixConstants.Images, isoImage.Name));
						    resultZipOutputStream.PutNextEntry(entry);
						    var bytes = isoImage.Data;
						    resultZipOutputStream.Write(bytes, 0, bytes.Length);
					    }
				    }

				    // The project entry is written last, after all image entries.
				    var projectEntry = new ZipEntry(global::Common.Assets.Resources.ApplicationStringsResources.DefaultProjectName);
				    resultZipOutputStream.PutNextEntry(projectEntry);
				    resultZipOutputStream.Write(projectBytes, 0, projectBytes.Length);
				    // Finish writes the zip central directory before the using block disposes the
				    // zip stream.
				    resultZipOutputStream.Finish();
			    }

			    // Shown only after zipping completes. An exception skips it and is only logged,
			    // without the statistics events that Save records.
			    ShowSaveComleteMessage();
            }
            catch (Exception ex)
            {
                Logger.Error("{0}#{1}#{2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Used by both the .zip and .mbx branches to confirm a finished save.
        /// </summary>
        private static void ShowSaveComleteMessage()
        {
            ServiceLocator.Current.GetInstance<IPopupService>().ShowNotificationWindow(DialogMessageResources.NotificationChildWindowSaveProjectComlete, DialogMessageResources.NotificationChildWindowTitle);
        }

    }
}

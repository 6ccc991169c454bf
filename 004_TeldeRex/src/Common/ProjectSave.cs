/*
 * Uploads a project's bytes to the email service in pieces of at most 1600 bytes, one call at a
 * time. SaveProject keeps the whole array in a static field and sends piece 0. Each completion
 * reads the server's reply and sends the next piece. After the last piece it raises ProjectSaved
 * with true and the returned id. An error, a cancellation or a null reply raises it with false and
 * "null".
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace TeldeRex.Common
{
	public delegate void ProjectSavedEventHandler(object sender, bool res,string projectId);
    
	public class ProjectSave
	{
		private const int MAX_SERIAL = 1600;
		private static ProjectSavedEventHandler _ProjectSaved;

		public static event ProjectSavedEventHandler ProjectSaved
		{
			add { _ProjectSaved += value; }
			remove { _ProjectSaved -= value; }
		}


		static ProjectSave()
		{
			IsSaving = false;
		}

		private static bool _isSaving;
		public static bool IsSaving
		{
			get
			{
				return _isSaving;
			}
			set
			{
				_isSaving = value;
			}
		}

		/// <summary>
		/// Every callback in the chain reads from this field, so a new SaveProject before the chain
		/// ends replaces the bytes that later pieces are read from.
		/// </summary>
		private static byte[] _data;
		public static void SaveProject(byte[] Data,string projectid)
		{
			 TeldeRex.EmailService.EmailServiceClient client = new TeldeRex.EmailService.EmailServiceClient();
			_data = Data;
			byte[] _Data;
			if (Data.Length > MAX_SERIAL)
			{
				_Data = new byte[MAX_SERIAL];
				for (int i = 0; i < MAX_SERIAL; i++)
					_Data[i] = Data[i];
			}
			else
			{
				_Data = new byte[Data.Length];
				for (int i = 0; i < Data.Length; i++)
					_Data[i] = Data[i];
			}
			client.SaveProjectCompleted+=new EventHandler<TeldeRex.EmailService.SaveProjectCompletedEventArgs>(client_SaveProjectCompleted);
			client.SaveProjectAsync(0, projectid, _Data);
		}


		static void client_SaveProjectCompleted(object sender, TeldeRex.EmailService.SaveProjectCompletedEventArgs e)
		{
			if (e.Error == null && !e.Cancelled && e.Result != null)
			{
				// Example: 4000 bytes give nbExec 2 and lastSize 800. Replies 0 and 1 send piece 1
				// (full) and piece 2 (800 bytes from offset 3200), and reply 2 ends the chain.
				int nbExec = _data.Length / MAX_SERIAL;
				int lastSize = _data.Length % MAX_SERIAL;
				// The reply is read as the project id, a space, and the index of the piece just
				// stored; the id is passed on with every later piece.
				string[] res = e.Result.Split(new char[] {' '});
				int id = Convert.ToInt32(res[1]);
				id++;
				if (id <= nbExec)
				{
                    byte[] _Data; 
					if((id+1)*MAX_SERIAL <= _data.Length)
					{
						_Data = new byte[MAX_SERIAL];
						for (int i = 0; i < MAX_SERIAL; i++)
							_Data[i] = _data[i + (MAX_SERIAL * id)];
					}
					else
					{
						_Data = new byte[lastSize];
						for (int i = 0; i < lastSize; i++)
							_Data[i] = _data[i + (MAX_SERIAL * id)];
                        
					}
					TeldeRex.EmailService.EmailServiceClient client = new TeldeRex.EmailService.EmailServiceClient();
					client.SaveProjectCompleted+=new EventHandler<TeldeRex.EmailService.SaveProjectCompletedEventArgs>(client_SaveProjectCompleted);
					client.SaveProjectAsync(id, res[0], _Data);
				}
				else
				{
					if (_ProjectSaved != null)
						 _ProjectSaved(new object(), true,res[0]);
				}
			}
			else
			{
				if (_ProjectSaved != null)
					 _ProjectSaved(new object(), false,"null");
			}
		}
	}
}

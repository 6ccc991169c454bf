using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using Common;
using Common.StaticInformation;
using ImageTools;
using ImageTools.IO.Png;
using TeldeRex.ViewModel.EditorViewModel;
using NLog;

namespace TeldeRex.ViewModel.Export
{
    /// <summary>
    /// Базовый класс для построения документа в формате Docx и PDF
    /// </summary>
    public class ExportBase : IDisposable
    {
        /// <summary>
        /// курсор смены  на документ
        /// </summary>
        private const string Doc = @"OfficeGeneration";
        /// <summary>
        /// Лог
        /// </summary>
        protected static readonly NLog.Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Поток, куда записывается файл
        /// </summary>
        protected Stream StreamToExport;
        /// <summary>
        /// Словарь скейла каждого скрина
        /// </summary>
        protected Dictionary<string, double> ScreensScaile;

        /// <summary>
        /// Путь к временному каталогу с рисунками
        /// </summary>
        /// <value>
        /// The temp folder path.
        /// </value>
        protected string TempFolderPath
        {
            get
            {
                // The path is built per user from the current user id, so each user's images go to
                // a separate folder, e.g. user 42 gives telderex/users/42/files/.
                return "telderex/users/" +
                       UserInformation.CurrentUserModel.UserId +
                       "/files/";
            }
        }

        /// <summary>
        /// Выполняет определяемые приложением задачи, связанные с удалением или сбросом неуправляемых ресурсов.
        /// </summary>
        public void Dispose()
        {
        }
    }
}

/*
 * Gives single, lazily built instances of the PDF, PNG, PowerPoint and Word export services. Each
 * getter returns the same instance on every call, and that instance is created by its default
 * constructor the first time it is asked for. Services that are never requested are never built.
 */
using System;

namespace TeldeRex.ViewModel.Export
{
    public class ExportService : IDisposable
    {
        #region Field

        /// <summary>
        /// Lazy&lt;T&gt; with no arguments uses T's default constructor and thread-safe
        /// initialisation, so concurrent first calls still share one instance.
        /// </summary>
        private readonly Lazy<ExportToPDFService> _exportToPdf;

        private readonly Lazy<ExportToPngService> _exportToPng;

        private readonly Lazy<ExportToPowerPointService> _exportToPowerPoint;

        private readonly Lazy<ExportToWordService> _exportToWord;

        #endregion

        #region Constructor

        public ExportService()
        {
            _exportToPdf = new Lazy<ExportToPDFService>();
            _exportToPng = new Lazy<ExportToPngService>();
            _exportToPowerPoint = new Lazy<ExportToPowerPointService>();
            _exportToWord = new Lazy<ExportToWordService>();
        }

        #endregion



        public ExportToPDFService GetExportToPDFService()
        {
            return _exportToPdf.Value;
        }

        public ExportToPngService GetExportToPngService()
        {
            return _exportToPng.Value;
        }

        public ExportToPowerPointService GetExportToPowerPointService()
        {
            return _exportToPowerPoint.Value;
        }

        public ExportToWordService GetExportToWordService()
        {
            return _exportToWord.Value;
        }

        #region Implementation of IDisposable

        /// <summary>
        /// Dispose does nothing, so the services that were created are not disposed through this
        /// class.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}

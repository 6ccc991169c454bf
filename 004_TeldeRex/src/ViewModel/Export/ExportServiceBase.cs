/*
 * Base for exports that save screen images through a save-file dialog. Export runs the subclass's
 * single-screen strategy on the calling thread and reports true at once, while ExportAll runs the
 * all-screens strategy on a worker task and returns the result the strategy sets on tcs. For each
 * screen, SwitchAndWait selects it on the UI thread and blocks on Locker until a chain of handlers
 * sets it: LayoutUpdated on the main screen, then RootLoaded on the newly shown screen holder.
 * GetBytes then renders that screen to PNG, and SwitchToOriginalScreen restores the selection Init
 * saved. Init must run before any switch, because it sets UI.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using TeldeRex.Helpers;
using TeldeRex.ViewModel.EditorViewModel;
using Common.Helpers.Extensions;

namespace TeldeRex.ViewModel.Export
{
    public abstract class ExportServiceBase : ExportBase
    {
        /// <summary>
        /// A new source is made at the start of each Export and ExportAll call, so a strategy must
        /// complete the instance current for its call.
        /// </summary>
        protected TaskCompletionSource<bool> tcs;
        /// <summary>
        /// This event starts unsignalled and resets itself after releasing one WaitOne, so each
        /// switch pairs one Set with one wait.
        /// </summary>
        protected AutoResetEvent Locker;
        private ScreenViewModel selectedScreen;
        private UserControl userControl;
        protected abstract SaveFileDialog CreateSaveFileDialog();
        protected abstract SaveFileDialog CreateAllSaveFileDialog();
        protected abstract void ExportAllStrategy(Stream stream);
        protected abstract void ExportStrategy(Stream stream);

        protected ExportServiceBase()
        {
            tcs = new TaskCompletionSource<bool>();
            Locker = new AutoResetEvent(false);
        }

        protected ScreenViewModel SelectedScreen
        {
            get { return selectedScreen; }
            set { selectedScreen = value; }
        }

        protected UserControl UI
        {
            get { return userControl; }
            set { userControl = value; }            
        }

        protected virtual void ScreenView_LayoutUpdated(object sender, EventArgs e)
        {
            if (UI == null)
                return;

            // Unhooked on the first layout pass so one switch signals once; the wait then moves to
            // RootLoaded of the view the page shows for the newly selected screen (a screen not
            // shown since the project was loaded has no ScreenView of its own until then).
            UI.LayoutUpdated -= ScreenView_LayoutUpdated;
            ProjectViewModel.Instance.Model.MainScreen.SelectedScreen.ScreenHolder.RootLoaded += View_LayoutUpdated;
            ProjectViewModel.Instance.Model.MainScreen.SelectedScreen.ScreenHolder.UpdateLayout();
            ProjectViewModel.Instance.Model.MainScreen.SelectedScreen.ScreenHolder.InvalidateMeasure();
        }

        protected virtual void View_LayoutUpdated(object sender, EventArgs e)
        {
            // It is unhooked before signalling. A later RootLoaded would otherwise leave Locker
            // signalled, and the next SwitchAndWait would return before its screen is shown.
            ProjectViewModel.Instance.Model.MainScreen.SelectedScreen.ScreenHolder.RootLoaded -= View_LayoutUpdated;
            Locker.Set();
        }

        protected virtual void SwitchToOriginalScreen()
        {
            // When Init found no selected screen there is nothing to restore.
            if (SelectedScreen == null)
                return;
            UI.InvokeOrExecute(() =>
                                   {
                                       ProjectViewModel.Instance.Model.SelectedItem = SelectedScreen;
                                       UI.UpdateLayout();
                                   });
        }

        protected virtual void SwitchAndWait(ScreenViewModel screenViewModel)
        {
            // The screen already selected is already shown: no switch, nothing to wait for.
            if (ProjectViewModel.Instance.Model.SelectedItem == screenViewModel)
                return;
            // The selection changes and the handler is attached inside one UI-thread call.
            // InvalidateMeasure then forces a layout pass so that LayoutUpdated fires for the new
            // screen.
            UI.InvokeOrExecute(() =>
                                   {
                                       ProjectViewModel.Instance.Model.SelectedItem = screenViewModel;
                                       UI.LayoutUpdated += ScreenView_LayoutUpdated;
                                       UI.InvalidateMeasure();
                                   });
            // This blocks the calling thread while the handlers that set Locker run on the UI
            // thread, so the method must be called off that thread, as ExportAll's worker task
            // does.
            Locker.WaitOne();
        }

        protected virtual void Init()
        {
            UI = ProjectViewModel.Instance.Model.MainScreen;
            SelectedScreen = ProjectViewModel.Instance.Model.SelectedItem;           
        }

        protected virtual byte[] GetBytes()
        {
            // Passing the element with a null transform renders it as currently laid out, which is
            // why each switch waits for layout before capture.
            var screen =
                            new WriteableBitmap(ProjectViewModel.Instance.Model.MainScreen.SelectedScreen.ScreenHolder.Root,
                                                null);
            return ScreenToPng.GetBuffer(screen, true);
        }

        public virtual Task<bool> Export()
        {
            try
            {
                Logger.Info("Export");
                tcs = new TaskCompletionSource<bool>();
                var save = CreateSaveFileDialog();
                // ShowDialog returns a nullable bool and only true proceeds, so false or null skip
                // the export yet still report true.
                bool? dialogResult = save.ShowDialog();

                if (dialogResult.HasValue && dialogResult.Value)
                {
                    // The stream is not closed here, so the strategy is left to finish with it.
                    var saveStream = save.OpenFile();
                    ExportStrategy(saveStream);
                }
                tcs.SetResult(true);
            }
            catch (Exception exception)
            {
                Logger.Error("{0}, Message {1}, {2}", exception.GetType(), exception.Message, exception.StackTrace);
                tcs.SetResult(false);
            }
            return tcs.Task;
        }

        public async virtual Task<bool> ExportAll()
        {
            try
            {
                Logger.Info("ExportAll");
                tcs = new TaskCompletionSource<bool>();
                var save = CreateAllSaveFileDialog();
                bool? dialogResult = save.ShowDialog();

                if (dialogResult.HasValue && dialogResult.Value)
                {
                    var saveStream = save.OpenFile();
                    // The strategy runs on a pool thread so it can block in SwitchAndWait while
                    // the UI thread processes layout. An exception it throws surfaces at this
                    // await and reaches the catch, which reports false.
                    await Task.Factory.StartNew(() => ExportAllStrategy(saveStream));
                }
                else
                {
                    // Nothing to export: a cancelled dialog reports true, as in Export.
                    tcs.SetResult(true);
                }
            }
            catch (Exception exception)
            {
                Logger.Error("{0}, Message {1}, {2}", exception.GetType(), exception.Message, exception.StackTrace);
                tcs.SetResult(false);
            }

            // Completes when the strategy, a cancelled dialog or the catch block sets the result
            // on tcs, the source this call created.
            return await tcs.Task;
        }
    }


}

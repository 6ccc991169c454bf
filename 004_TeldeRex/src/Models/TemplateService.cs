using System.Linq;
using System.Windows.Browser;
using Common.IServices;
using TeldeRex.ObjectModel;
using TeldeRex.RIA.Services.Web;
using TeldeRex.ViewModel.EditorViewModel;
using Microsoft.Practices.ServiceLocation;
using Common;
using System;

namespace TeldeRex.Models
{
    public class TemplateService : ITemplateService
    {
        private TeldeRexDomainContext Context
        {
            get
            {
                return ServiceLocator.Current.GetInstance<IDomainContextService>().Ctx;
            }
        }

        public void LoadToEditor(TemplateDataDTO templateDataDTO, bool startPreview = false)
        {
            // The deserialized screen gets the template's name and a fresh Guid so repeated loads
            // of one template do not share an ID.
            var screen = Serializer.DeSerialize<Screen>(templateDataDTO.TemplateData);
            screen.Name = templateDataDTO.Name;
            screen.ID = Guid.NewGuid().ToString();
            ProjectViewModel.Instance.Model.OnAdd(screen);
            // SelectedItem is taken as the last item, which assumes OnAdd appends the new screen
            // at the end.
            ProjectViewModel.Instance.Model.SelectedItem = ProjectViewModel.Instance.Model.Items.LastOrDefault();

            if (!startPreview)
            {
                return;
            }

            // Preview switches to presentation mode, then shows and remeasures the selected
            // screen.
            ProjectViewModel.Instance.ViewMode.ModeType = ModeType.Presentation;
            ProjectViewModel.Instance.Model.SelectedItem.ShowProperty(ProjectViewModel.Instance.Model.SelectedItem.FeedBackInstance.UIControl);
            ProjectViewModel.Instance.Model.SelectedItem.OnInvalidateMeasure();
        }
    }
}

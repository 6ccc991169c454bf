/*
 * Gives the template store its server calls and places a chosen template into the editor. The
 * query and upload methods each wrap one domain-context operation with ToRequestResult, so callers
 * await a RequestResult. LoadToEditor works only on the local ProjectViewModel singleton.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Browser;
using Common.IServices;
using TeldeRex.ObjectModel;
using TeldeRex.RIA.Services.Web;
using TeldeRex.RIA.Services.Web.Data;
using TeldeRex.RIA.Services.Web.DTO;
using TeldeRex.Helpers;
using Common.Services;
using TeldeRex.ViewModel.EditorViewModel;
using Microsoft.Practices.ServiceLocation;
using Common;
using System;

namespace TeldeRex.Models
{
    public class TemplateService : ITemplateService
    {
        /// <summary>
        /// Resolved through the service locator on every access, so each call uses whichever
        /// context IDomainContextService holds at that moment.
        /// </summary>
        private TeldeRexDomainContext Context
        {
            get
            {
                return ServiceLocator.Current.GetInstance<IDomainContextService>().Ctx;
            }
        }

        public Task<RequestResult<IEnumerable<TemplateItemDTO>>> GetTemplateList()
        {
            return this.Context.GetTemplateList().ToRequestResult();
        }

        public Task<RequestResult<int>> GetTemplateListCountByCondition(QueryObject condition)
        {
            return this.Context.GetTemplateListCountByCondition(condition).ToRequestResult();
        }

        public Task<RequestResult<IEnumerable<TemplateItemDTO>>> GetTemplateListByCondition(QueryObject condition)
        {
            return this.Context.GetTemplateListByCondition(condition).ToRequestResult();
        }

        /// <summary>
        /// The large preview, as the store shows it for the selected template.
        /// </summary>
        public Task<RequestResult<TemplateImageDTO>> GetTemplatePreview(int templateId)
        {
            return this.Context.GetTemplateImage(templateId, PreviewImageSize.Large).ToRequestResult();
        }

        public Task<RequestResult<TemplateDataDTO>> GetTemplateData(int templateId)
        {
            return this.Context.GetTemplateData(templateId).ToRequestResult();
        }

        public Task<RequestResult<bool>> AddNewTemplate(Template template)
        {
            return this.Context.AddTemplate(template).ToRequestResult();
        }

        public void LoadToEditor(TemplateDataDTO templateDataDTO, bool startPreview = false)
        {
            // The template bytes become a new Screen that takes the template's name and gets a
            // fresh GUID as its ID. Loading the same template twice therefore gives two screens
            // with distinct IDs.
            var screen = Serializer.DeSerialize<Screen>(templateDataDTO.TemplateData);
            screen.Name = templateDataDTO.Name;
            screen.ID = Guid.NewGuid().ToString();
            ProjectViewModel.Instance.Model.OnAdd(screen);
            // Selects the last item of Items as the new screen, which matches the added screen
            // when OnAdd appends it at the end.
            ProjectViewModel.Instance.Model.SelectedItem = ProjectViewModel.Instance.Model.Items.LastOrDefault();

            if (!startPreview)
            {
                return;
            }

            // With startPreview, the view switches to presentation mode before showing the
            // selected screen's feedback control and requesting a new measure pass.
            ProjectViewModel.Instance.ViewMode.ModeType = ModeType.Presentation;
            ProjectViewModel.Instance.Model.SelectedItem.ShowProperty(ProjectViewModel.Instance.Model.SelectedItem.FeedBackInstance.UIControl);
            ProjectViewModel.Instance.Model.SelectedItem.OnInvalidateMeasure();
        }
    }
}

/*
 * Lists templates, counts and filters them by a QueryObject condition, and fetches a template's
 * preview or data by id. It can also add a template and load TemplateDataDTO into the editor.
 * LoadToEditor runs synchronously, and startPreview defaults to false.
 */
namespace Common.IServices
{
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Common.Services;

    using TeldeRex.RIA.Services.Web;
    using TeldeRex.RIA.Services.Web.Data;
    using TeldeRex.RIA.Services.Web.DTO;

    public interface ITemplateService
    {
        Task<RequestResult<IEnumerable<TemplateItemDTO>>> GetTemplateList();

        Task<RequestResult<int>> GetTemplateListCountByCondition(QueryObject condition);

        Task<RequestResult<IEnumerable<TemplateItemDTO>>> GetTemplateListByCondition(QueryObject condition);

        Task<RequestResult<TemplateImageDTO>> GetTemplatePreview(int templateId);

        Task<RequestResult<TemplateDataDTO>> GetTemplateData(int templateId);

        Task<RequestResult<bool>> AddNewTemplate(Template template);

        void LoadToEditor(TemplateDataDTO templateDataDTO, bool startPreview = false);
    }
}

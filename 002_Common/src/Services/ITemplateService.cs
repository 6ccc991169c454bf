/*
 * Contract for browsing and loading templates. It holds one template's fields as properties and a
 * TemplateList of TemplateStore rows, and its paged queries report back through a callback that
 * takes an ITemplateService.
 */
using Common.Services;
using System;
using System.Collections.Generic;

namespace Common.Services
{
    public interface ITemplateService
    {
        List<int> TemplateProt { get; set; }
        int TemplateId { get; set; }
        string Name { get; set; }
        Guid OwnerId { get; set; }
        bool IsPrivate { get; set; }
        byte[] TemplateData { get; set; }
        DateTime Created { get; set; }
        int Used { get; set; }
        int Category { get; set; }

        List<TemplateStore> TemplateList { get; set; }

        void LoadTemplate(int templateId, string templateName, byte[] templateData);
        /// <summary>
        /// All four queries share userId, pageIndex, order and pageSize. The search variants add
        /// searchTag, and GetAllTemplatesSearch also takes a categoryId.
        /// </summary>
        void GetAllTemplatesOrder(Guid userId, int pageIndex, string order, int pageSize, Action<ITemplateService> callback);
        void GetTemplatesByCategoryIdOrder(Guid userId, int categoryId, int pageIndex, string order, int pageSize, Action<ITemplateService> callback);
        void GetAllTemplatesSearch(Guid userId,string searchTag, int categoryId, int pageIndex, string order, int pageSize, Action<ITemplateService> callback);
        void GetTemplatesByCategoryIdSearch(Guid userId, string searchTag, int categoryId, int pageIndex, string order, int pageSize, Action<ITemplateService> callback);
    }
}

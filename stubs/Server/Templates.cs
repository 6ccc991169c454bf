// Stand-in for the program's template gallery: the screens users share as templates (AddTemplate), the store's lists
// of them by category, search tag, order and page (a private template only to its owner), their previews and their
// data for the editor, as the RIA domain service's template operations answer them.
using System;
using System.Collections.Generic;
using System.Linq;
using TeldeRex.RIA.Services.Web;
using TeldeRex.RIA.Services.Web.Data;
using TeldeRex.RIA.Services.Web.DTO;

namespace Server
{
    public sealed partial class Store
    {
        public readonly List<Template> Templates = new List<Template>();

        /// <summary>The template with this id; an unknown id fails the operation.</summary>
        public Template Template(int templateId)
        {
            Template template = Templates.FirstOrDefault(t => t.TemplateId == templateId);
            if (template == null)
                throw new InvalidOperationException("There is no template " + templateId + ".");
            return template;
        }
    }

    public sealed class TemplateOperations : DomainOperations
    {
        /// <summary>The store's orders (QueryObject.Order).</summary>
        public const int NewOrder = 0, PopularOrder = 1, RandomOrder = 2, MineOrder = 3;

        public bool AddTemplate(Template template)
        {
            template.TemplateId = Store.Templates.Count == 0 ? 1 : Store.Templates.Max(t => t.TemplateId) + 1;
            template.Created = DateTime.Now;
            template.Used = 0;
            Store.Templates.Add(template);
            return true;
        }

        /// <summary>The template's screen for the editor; each load counts as a use.</summary>
        public TemplateDataDTO GetTemplateData(int templateId)
        {
            Template template = Store.Template(templateId);
            template.Used = template.Used.GetValueOrDefault() + 1;
            return new TemplateDataDTO { TemplateId = template.TemplateId, Name = template.Name, TemplateData = template.TemplateData };
        }

        public int GetTemplateListCountByCondition(QueryObject queryObject)
        {
            return Found(queryObject).Count();
        }

        public IEnumerable<TemplateItemDTO> GetTemplateListByCondition(QueryObject queryObject)
        {
            IEnumerable<Template> found = Found(queryObject);
            if (queryObject.PageSize > 0)
                found = found.Skip(queryObject.PageIndex.GetValueOrDefault() * queryObject.PageSize.Value).Take(queryObject.PageSize.Value);
            return found.Select(t => new TemplateItemDTO
            {
                TemplateId = t.TemplateId, Name = t.Name, Category = t.Category, IsPrivate = t.IsPrivate, OwnerId = t.OwnerId, Created = t.Created, Used = t.Used,
                UserName = OwnerName(t), ScreenPreview = t.ScreenPreview
            }).ToList();
        }

        public TemplateImageDTO GetTemplateImage(int templateId, PreviewImageSize size)
        {
            Template template = Store.Template(templateId);
            return new TemplateImageDTO { TemplateId = template.TemplateId, ImagePreview = template.ScreenPreview };
        }

        /// <summary>The templates the query finds, in its order: public ones and the asker's own private ones.</summary>
        private IEnumerable<Template> Found(QueryObject query)
        {
            IEnumerable<Template> found = Store.Templates.Where(t => t.IsPrivate != true || t.OwnerId == query.UserId);
            if (query.CategoryId != null)
                found = found.Where(t => t.Category == query.CategoryId);
            if (!string.IsNullOrEmpty(query.SearchTag))
                found = found.Where(t => t.Name != null && t.Name.IndexOf(query.SearchTag, StringComparison.OrdinalIgnoreCase) >= 0);
            switch (query.Order.GetValueOrDefault())
            {
                case PopularOrder:
                    return found.OrderByDescending(t => t.Used).ThenByDescending(t => t.Created);
                case RandomOrder:
                    return found.OrderBy(t => Guid.NewGuid());
                case MineOrder:
                    return found.Where(t => t.OwnerId == query.UserId).OrderByDescending(t => t.Created);
                default:
                    return found.OrderByDescending(t => t.Created).ThenByDescending(t => t.TemplateId);
            }
        }

        private string OwnerName(Template template)
        {
            UserDTO owner = Store.Users.FirstOrDefault(u => u.UserId == template.OwnerId);
            return owner == null ? null : owner.UserName;
        }
    }
}

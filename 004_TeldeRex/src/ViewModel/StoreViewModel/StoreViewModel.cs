/*
 * Drives a paged template store gallery. It asks ITemplateService for a total count and then for
 * one page of templates at a time, writing each page into a count-sized placeholder list. That
 * list is shown through a PagedCollectionView whose PageChanging event loads the requested page.
 * Changing the category or sort order, searching, or running the search command restarts at page
 * 0, which re-fetches the count and rebuilds the list. Selecting a template loads its full
 * preview, first from an in-memory cache keyed by template id, otherwise from the service. Loading
 * a template switches to the editor page and copies its data into the editor, with IsLoading
 * bracketing page and template loads and driving the shared loader.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Common.Assets.Resources;
using Common.IServices;
using Common.Models;
using Common.Services;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.ServiceLocation;
using TeldeRex.Helpers;
using TeldeRex.ObjectModel.ProjectEnums;
using TeldeRex.RIA.Services.Web;
using TeldeRex.RIA.Services.Web.Data;
using TeldeRex.ViewModel.Base;
namespace TeldeRex.ViewModel.StoreViewModel
{
    public class StoreViewModel : BaseViewModel
    {
        /// <summary>
        /// Full-size preview images keyed by template id, kept for the life of the view model so
        /// reselecting a template skips the service call.
        /// </summary>
        private readonly DataCache<int, byte[]> _storeImgsCache = new DataCache<int, byte[]>();

	    /// <summary>
	    /// Only assigned when the current user is authorized; every page, count, preview and
	    /// template fetch goes through it.
	    /// </summary>
	    private readonly ITemplateService _templateService;

        #region Properties

        private ObservableCollection<TemplateStore> _templateList;

        private bool _isLoading;

        /// <summary>
        /// defines if viewModel is in loading state
        /// </summary>
        public bool IsLoading
        {
            get
            {
                return _isLoading;
            }
            set
            {
                // Acts only on a real transition, so the shared loader is shown once per load and
                // closed once; CanChangeTemplatePage reads this flag to block page changes while a
                // load runs.
                if (_isLoading != value)
                {
                    if (value)
                    {
                        LoadersService.ShowTeldeRexLoader(false);
                    }
                    else
                    {
                        LoadersService.CloseTeldeRexLoader(false);
                    }

                    _isLoading = value;
                    OnPropertyChanged("IsLoading");
                }
            }
        }

        /// <summary>
        /// Number of templates per page; it starts at 8 and is copied into each query and into each
        /// new PagedCollectionView.
        /// </summary>
        private int _pageSize;

        public int PageSize
        {
            get
            {
                return _pageSize;
            }
            set
            {
                if (_pageSize != value)
                {
                    _pageSize = value;
                    OnPropertyChanged("PageSize");
                }
            }
        }


        /// <summary>
        /// Replaced whenever the count is reloaded; the PageChanging handler is kept attached to
        /// the current instance only.
        /// </summary>
        private PagedCollectionView _pagedCollection;

        public PagedCollectionView PagedCollection
        {
            get
            {
                return _pagedCollection;
            }
            set
            {
                if (_pagedCollection != value)
                {
                    _pagedCollection = value;
                    OnPropertyChanged("PagedCollection");
                }
            }
        }

        private TemplateStore _selectedTemplate;

        public TemplateStore SelectedTemplate
        {
            get
            {
                return _selectedTemplate;
            }

            set
            {
                if (_selectedTemplate != value)
                {
                    _selectedTemplate = value;
                    // LoadPreview runs before the notification, so a cached preview is already set
                    // when bindings read the new selection; a cache miss fills it later.
                    LoadPreview();
                    OnPropertyChanged("SelectedTemplate");
                }
            }
        }

        private GalleryTemplateCategory _galleryTemplateCategory;

        public GalleryTemplateCategory SelectedGalleryTemplateCategory
        {
            get
            {
                return _galleryTemplateCategory;
            }
            set
            {
                if (_galleryTemplateCategory != value)
                {
                    _galleryTemplateCategory = value;
                    // Any category change reloads from page 0, which also recounts and rebuilds
                    // the list.
                    LoadPage();
                    OnPropertyChanged("SelectedGalleryTemplateCategory");
                }
            }
        }

        private GalleryOrderParameter _galleryOrderParam;

        public GalleryOrderParameter GalleryOrderParam
        {
            get
            {
                return _galleryOrderParam;
            }
            set
            {
                if (_galleryOrderParam != value)
                {
                    _galleryOrderParam = value;
                    LoadPage();

                    OnPropertyChanged("GalleryOrderParam");
                    // Also raises a change for IsUserSorted so anything bound to it re-reads.
                    OnPropertyChanged("IsUserSorted");
                }
            }
        }

        public ObservableCollection<TemplateStore> TemplateList
        {
            get
            {
                return _templateList;
            }
            set
            {
                if (_templateList != value)
                {
                    _templateList = value;
                    OnPropertyChanged("TemplateList");
                }
            }
        }


        private string _searchTag;

        public string SearchTag
        {
            get
            {
                return _searchTag; ;
            }
            set
            {
                if (_searchTag != value)
                {
                    _searchTag = value;
                    OnPropertyChanged("SearchTag");
                }
            }
        }
        #endregion

        #region Constructors


        public StoreViewModel()
        {
            // Backing fields are set directly so the setters' LoadPage calls do not fire during
            // construction.
            _galleryTemplateCategory = GalleryTemplateCategory.All;
            _pageSize = 8;
            _searchTag = string.Empty;
            
            TemplateList = new ObservableCollection<TemplateStore>();
            // The paged view wraps the list created just above.
            PagedCollection = new PagedCollectionView(TemplateList);

            if (global::Common.StaticInformation.UserInformation.CurrentUserModel.IsAuthorized)
            {
                _templateService = ServiceLocator.Current.GetInstance<ITemplateService>();

                _templateList = new ObservableCollection<TemplateStore>();

                OnPropertyChanged("TemplateList");
                Logger.Info("cМманда не должна вызываться так часто.");
                
            }

            Logger.Info("Этот вызов должен происходить один раз. Но вызывается два");
        }
        #endregion

        #region Commands Handlers

        private DelegateCommand<object> _mockPageChangeCommand;

        public DelegateCommand<object> ChangeTemplatePageCommand
        {
            get
            {
                // Created lazily and cached; its can-execute check disables page changes while
                // IsLoading is true.
                return _mockPageChangeCommand ?? (_mockPageChangeCommand = new DelegateCommand<object>(ChangeTemplatePage, CanChangeTemplatePage));
            }
        }

        private bool CanChangeTemplatePage(object a)
        {
            return !IsLoading;
        }

        private void ChangeTemplatePage(object a)
        {
            Logger.Info("Поиск страниц выполняется несколько раз");
        }

        private DelegateCommand<object> _loadTemplateCommand;

        public DelegateCommand<object> LoadTemplateCommand
        {
            get
            {
                return _loadTemplateCommand ?? (_loadTemplateCommand = new DelegateCommand<object>(LoadTemplate));
            }
        }

        private void LoadTemplate(object a)
        {
            // Any parameter that is not a TemplateStore, including null, is ignored.
            var template = a as TemplateStore;
            if (template != null)
            {
                LoadFromStoreTemplate(template.TemplateId);
            }
        }
        #endregion

        private DelegateCommand<object> _searchTemplateCommand;

        public DelegateCommand<object> SearchTemplateCommand
        {
            get
            {
                return _searchTemplateCommand ?? (_searchTemplateCommand = new DelegateCommand<object>(SearchTemplate));
            }
        }

        private void SearchTemplate(object a)
        {
            Logger.Info("Поиск должен осуществляться только по закрытии листбокса, как работает в UserView");
            // Runs the search with whatever SearchTag currently holds, starting again from page 0.
            LoadPage();
        }
        #region Methods
       
       
        public void GetDefaulData()
        {
            // Set through the field so only the one LoadPage below runs; no category change
            // notification is raised.
            _galleryTemplateCategory = GalleryTemplateCategory.All;
            LoadPage();
        }
         
        public void Search(string tag)
        {
            // Set through the field, so no SearchTag change is raised and only one load starts.
            _searchTag = tag;
            LoadPage();
        }
        
        /// <summary>
        /// IsLoading is reset whether the fetch succeeds or fails, so the loader is closed and
        /// page commands are enabled again.
        /// </summary>
        private async void LoadFromStoreTemplate(int templateId)
        {
            // Raising IsLoading shows the loader and disables page changes until the fetch
            // finishes.
            IsLoading = true;

            var result = await _templateService.GetTemplateData(templateId);
            if (result.Successful)
            {
                // The editor page is selected first and its view model's Initialized task is
                // awaited, so LoadToEditor only runs once the editor is ready to receive the data.
                MainPagePageSelector.SelectPage(MockupPages.EditorPage);

                await MainPageViewModel.Instance.EditorMainPageViewModel.Initialized;

                _templateService.LoadToEditor(result.Result, false);
               
                // The loader is closed before the completion popup is awaited, so it is gone while
                // the popup is open.
                IsLoading = false;

                await PopupService.ShowNotificationWindow(DialogMessageResources.NotificationChildWindowStoreImportComlete, DialogMessageResources.NotificationChildWindowTitle);
            }
            else
            {
                IsLoading = false;
            }
        }

        private void LoadPreview()
        {
            // Nothing to load for no selection or for a placeholder slot not yet filled by a page
            // load.
            if (_selectedTemplate == null || _selectedTemplate == TemplateStore.Empty)
            {
                return;
            }

            byte[] img;
            if (_storeImgsCache.TryGetPreview(_selectedTemplate.TemplateId, out img))
            {
                // Cache hit: the bytes are set straight on the selected item with no service call.
                _selectedTemplate.ScreenPreview = img;
            }
            else
            {
                LoadPreviewFromService(SelectedTemplate.TemplateId);
            }
        }

        private async void LoadPreviewFromService(int templatId)
        {
            // The reply can arrive after another template has been selected.
            var result = await _templateService.GetTemplatePreview(templatId);
            if (result.Successful)
            {
                // Cached under the id from the reply, whatever is selected now.
                _storeImgsCache.Add(result.Result.TemplateId, result.Result.ImagePreview);

                // Only applied if that template is still selected; otherwise it waits in the cache
                // for the next time it is picked.
                if (result.Result.TemplateId == SelectedTemplate.TemplateId)
                {
                    SelectedTemplate.ScreenPreview = result.Result.ImagePreview;
                    // The selected object itself is unchanged, so the setter would not fire; this
                    // explicit change makes bindings re-read the preview.
                    OnPropertyChanged("SelectedTemplate");
                }
            }
        }

        /// <summary>
        /// Fills one page of TemplateList in place. Page 0 first reloads the total count and
        /// rebuilds the list with that many placeholders, so later pages only overwrite their own
        /// slots.
        /// </summary>
        private async void LoadPage(int index = 0)
        {            
            Logger.Debug("Loading Template list, page {0}", index);
            IsLoading = true;
            
            // A page index of -1 is treated as the first page, so it also triggers the count
            // reload below.
            if (index == -1)
            {
                index = 0;
            }

            // Order is the sort enum's number; the All category is sent as a null CategoryId and
            // every other category as its enum number.
            var queryObject = new QueryObject
            {
                PageIndex = index,
                PageSize = PageSize,
                Order = (int)GalleryOrderParam,
                UserId = global::Common.StaticInformation.UserInformation.CurrentUserModel.UserId,
                CategoryId = SelectedGalleryTemplateCategory == GalleryTemplateCategory.All ? (int?)null : (int)SelectedGalleryTemplateCategory,
                SearchTag = SearchTag
            };

            if (index == 0)
            {
                // Awaited before the page fetch, so the placeholder list exists when the page's
                // items are written into it.
                var pageCountResult = await _templateService.GetTemplateListCountByCondition(queryObject);

                SetTemplatePageCounttAndClearOld(pageCountResult.Result);
            }

            var result = await _templateService.GetTemplateListByCondition(queryObject);
            if (!result.Successful)
            {
                IsLoading = false;
                return;
            }

            var pageTemplates = result.Result.ToList();
            // Items land at startIndex + i; with PageSize 8 and index 2 they go to slots 16 to 23.
            int startIndex = index * PageSize;
            for (int i = 0; i < pageTemplates.Count; i++)
            {
                var dto = pageTemplates[i];
                var model = new TemplateStore
                {
                    TemplateId = dto.TemplateId,
                    Category = dto.Category,
                    Created = dto.Created,
                    IsPrivate = dto.IsPrivate,
                    Name = dto.Name,
                    OwnerId = dto.OwnerId,
                    Used = dto.Used,
                    ScreenPreviewSmall = dto.ScreenPreview,
                    OwnerName = dto.UserName
                };
                
                var newIndex = startIndex + i;
                // Slots beyond the count-sized list are skipped, so a page holding more items than
                // the counted total cannot grow the list.
                if (TemplateList.Count > newIndex)
                {
                    TemplateList[newIndex] = model;
                }
            }

            if (PagedCollection != null)
            {
                // Refresh makes the paged view re-read the replaced items.
                PagedCollection.Refresh();
            }

            OnPropertyChanged("TemplateList");

            // Selects the first item of the loaded page, which through the setter also loads its
            // full preview.
            if (startIndex < TemplateList.Count & index >= 0)
            {
                SelectedTemplate = TemplateList[startIndex];
            }

            IsLoading = false;
        }

        private void SetTemplatePageCounttAndClearOld(int count)
        {
            // Builds count placeholders so the paged view knows the total; with count 20 and
            // PageSize 8 it shows three pages, the last holding 4.
            var tempCollectionWithCurrentCount = new List<TemplateStore>(count);
            for (int i = 0; i < count; i++)
            {
                tempCollectionWithCurrentCount.Add(TemplateStore.Empty);
            }

            //clear old data
            TemplateList = new ObservableCollection<TemplateStore>(tempCollectionWithCurrentCount);

            // The handler is taken off the old view before it is replaced, so only the new view
            // triggers page loads.
            PagedCollection.PageChanging -= OnPageChange;
            PagedCollection = new PagedCollectionView(TemplateList)
            {
                PageSize = this.PageSize
            };
            PagedCollection.PageChanging += OnPageChange;
            PagedCollection.Refresh();
        }

        private void OnPageChange(object sender, PageChangingEventArgs e)
        {
            // Each page move starts a load of the target page; moving back to page 0 also reloads
            // the count and rebuilds the collection.
            LoadPage(e.NewPageIndex);
        }
        #endregion
    }
}

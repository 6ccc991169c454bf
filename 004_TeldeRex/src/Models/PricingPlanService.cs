using System;
using System.Collections.Generic;
using System.Linq;
using TeldeRex.RIA.Services.Web;
using System.ServiceModel.DomainServices.Client;
using Common.IServices;
using Microsoft.Practices.ServiceLocation;
using Common.StaticInformation;
using Common.Models;
using Common.Services;
using TeldeRex.Helpers;
using TeldeRex.RIA.Services.Web.DTO;
using NLog;
namespace TeldeRex.Models
{
  public class PricingPlanService:IPricingPlanService
  {
    private const int freePlanId = 5;
    private  static readonly NLog.Logger Logger = LogManager.GetCurrentClassLogger();
    private  List<PricingPlanModel> _allPricingPlans ;
    private  int _activePlans ;

    #region Properties
    private TeldeRexDomainContext Ctx()
    {
      return ServiceLocator.Current.GetInstance<IDomainContextService>().Ctx;
    }

    private IAccountService GetAccountService()
    {
      return ServiceLocator.Current.GetInstance<IAccountService>();
    }

    public PricingPlanModel CurrentPricePlan
    {
      get { return pricingplan; }
      set { pricingplan = value; }
    }

    public PricingPlanModel FuturePricePlan
    {
      get { return _futurePricePlan; }
      set { _futurePricePlan = value; }
    }
    private PricingPlanModel pricingplan;
    private PricingPlanModel _futurePricePlan;
    #endregion

    #region Search methods
    /// <summary>
    /// method convert to pricing plan to pricing plan model
    /// params: PricingPlan pricingPlan, Action(PricingPlanModel) callback
    /// </summary>
    private void ConvertToPricingPlanModel(PricingPlan pricingPlan, Action<PricingPlanModel> callback)
    {
      GetFeatureByPricingPlan(pricingPlan.PricingPlanId, async list =>
        {
          if (list == null)
          {
            if (callback != null) callback(null);
            return;
          }
          var account = await GetAccountService().GetUserAccount(UserInformation.CurrentUserModel.UserId);

          PricingPlanModel model;
          if (account != null)
          {
            model = new PricingPlanModel(pricingPlan.PricingPlanId, pricingPlan.Name, pricingPlan.Subtitle, pricingPlan.Price.Value,
                                               3, account.ExpiredDate, account.TrialExpirationDate, list);
            var timeSpan = await GetAccountService().GetExpirationTime(account.ExpiredDate);
            model.IsSubscribed = timeSpan > TimeSpan.Zero;
          }
          else
          {
            model = new PricingPlanModel(pricingPlan.PricingPlanId, pricingPlan.Name, pricingPlan.Subtitle, pricingPlan.Price.Value,
                                         3, null, null, list);
          }

          if (callback != null)
            callback(model);
        });

    }

    /// <summary>
    /// method find pricing plan feature by pricing plan
    /// params: int pricingPlanID, Action(List(PricingFeatureModel)) callback
    /// </summary>
    private void GetFeatureByPricingPlan(int pricingPlanID, Action<List<PricingFeatureModel>> callback)
    {
      var ctx = ServiceLocator.Current.GetInstance<IDomainContextService>().Ctx;
      var ctxloadpricinPlanFeature = ctx.Load(ctx.GetPricingPlanFeatureByPricingPlanIdQuery(pricingPlanID));

      ctxloadpricinPlanFeature.Completed += (o, eventArgs) =>
      {

        if (ctxloadpricinPlanFeature.HasError)
        {

          Logger.Error("{0} {1}, {2}",
                                ctxloadpricinPlanFeature.Error.GetType(),
                                ctxloadpricinPlanFeature.Error.Message,
                                ctxloadpricinPlanFeature.Error.StackTrace);

          if (callback != null) callback(null);
          return;

        }
        if (ctxloadpricinPlanFeature.Entities != null && ctxloadpricinPlanFeature.Entities.Any())
        {
          var pricePlans = new List<PricingFeatureModel>();
          pricePlans.AddRange(ctxloadpricinPlanFeature.Entities.Where(featureModelEntities => featureModelEntities != null).Select(
              featureModelEntities => new PricingFeatureModel(featureModelEntities.FeatureId.Value,
                                                                        featureModelEntities.PricingFeature.FeatureName,
                                                                        featureModelEntities.FeatureValue)));

          if (callback != null) callback(pricePlans);
        }
        else
          if (callback != null) callback(null);

      };
    }
    /// <summary>
    /// method for find current pricing plan by user
    /// params: Guid userId
    /// </summary>
    public void GetCurrentPricingPlan(Guid userId)
    {

      var ctx = ServiceLocator.Current.GetInstance<IDomainContextService>().Ctx;
      var loadOp = ctx.Load(ctx.GetPricingPlanByUserIDQuery(userId),false);

      loadOp.Completed += (sender1, rez) =>
      {

        if (loadOp.HasError)
        {
          Logger.Error("{0} {1}, {2}",
                                loadOp.Error.GetType(),
                                loadOp.Error.Message,
                                loadOp.Error.StackTrace);
          return;
        }

        _allPricingPlans = new List<PricingPlanModel>();

        var ctxload = ctx.Load(ctx.GetPricingPlansQuery());

        ctxload.Completed += (a, b) =>
        {

          if (ctxload.HasError)
          {
            Logger.Error("{0} {1}, {2}",
                                  ctxload.Error.GetType(),
                                  ctxload.Error.Message,
                                  ctxload.Error.StackTrace);
            return;
          }


          var ctxGetPricingFeatures = ctx.Load(ctx.GetPricingFeatureQuery());

          ctxGetPricingFeatures.Completed += (sender, e) =>
            {

              if (ctxGetPricingFeatures.HasError)
              {
                Logger.Error("{0} {1}, {2}",
                                      ctxGetPricingFeatures.Error.GetType(),
                                      ctxGetPricingFeatures.Error.Message,
                                      ctxGetPricingFeatures.Error.StackTrace);
                return;
              }

              if (ctxload.Entities != null && ctxload.Entities.Any()
                  && loadOp.Entities.Any())
              {

                var pricingPlan = ctxload.Entities.First(plan => plan.PricingPlanId == loadOp.Entities.First().PricingPlanId);

                ConvertToPricingPlanModel(pricingPlan, pPP =>
                  {
                    if (pPP == null) return;
                    CurrentPricePlan = pPP;
                  });


              }


            };

        };


      };
    }
    /// <summary>
    /// method for find current pricing plan by user and send it to callback
    /// params: Guid userId, Action(PricingPlanModel) callback
    /// </summary>
    public void GetCurrentPricingPlan(Guid userId, Action<PricingPlanModel> callback)
    {
      var ctx = ServiceLocator.Current.GetInstance<IDomainContextService>().Ctx;
      var loadOp = ctx.Load(ctx.GetPricingPlanByUserIDQuery(userId), false);

      loadOp.Completed += (sender1, rez) =>
      {

        if (loadOp.HasError)
        {
          Logger.Error("{0} {1}, {2}",
                                loadOp.Error.GetType(),
                                loadOp.Error.Message,
                                loadOp.Error.StackTrace);
          if (callback != null) callback(null);
          return;
        }

        _allPricingPlans = new List<PricingPlanModel>();

        var ctxload = ctx.Load(ctx.GetPricingPlansQuery());

        ctxload.Completed += (a, b) =>
        {

          if (ctxload.HasError)
          {
            Logger.Error("{0} {1}, {2}",
                                  ctxload.Error.GetType(),
                                  ctxload.Error.Message,
                                  ctxload.Error.StackTrace);
            if (callback != null) callback(null);
            return;
          }


          var ctxGetPricingFeatures = ctx.Load(ctx.GetPricingFeatureQuery());

          ctxGetPricingFeatures.Completed += (sender, e) =>
          {

            if (ctxGetPricingFeatures.HasError)
            {
              Logger.Error("{0} {1}, {2}",
                                    ctxGetPricingFeatures.Error.GetType(),
                                    ctxGetPricingFeatures.Error.Message,
                                    ctxGetPricingFeatures.Error.StackTrace);
              if (callback != null) callback(null);
              return;
            }

            if (ctxload.Entities != null && ctxload.Entities.Any())
            {
              if (loadOp.Entities.Any())
              {

                var pricingPlan = ctxload.Entities.First(plan => plan.PricingPlanId == loadOp.Entities.First().PricingPlanId);

                ConvertToPricingPlanModel(pricingPlan, model =>
                {
                  if (model == null)
                  {
                    if (callback != null) callback(null);
                    return;
                  }
                  CurrentPricePlan = model;
                  if (callback != null) callback(model);
                });

              }
              else if (callback != null) callback(null);
            }
            else
            {
              CurrentPricePlan = null;
              if (callback != null) callback(null);
            }


          };

        };


      };
    }
    /// <summary>
    /// method where we find first base free plan
    /// params: Action(PricingPlanModel) callback
    /// </summary>
    public void GetBaseFreePlan(Action<PricingPlanModel> callback)
    {
      var ctx = ServiceLocator.Current.GetInstance<IDomainContextService>().Ctx;
      var loadOp = ctx.PricingPlans.FirstOrDefault(a => a.PricingPlanId == freePlanId);
      if (loadOp != null)
      {


        ConvertToPricingPlanModel(loadOp, callback);

      }
      else
      {
        callback(null);
      }

    }
    /// <summary>
    /// method SetFuturePlan makes the future plan of the user account its current plan,
    /// sets the new expiration date and removes the future plan
    /// param: Guid userId
    /// </summary>
    public void SetFuturePlan(Guid userId)
    {
      var ctx = ServiceLocator.Current.GetInstance<IDomainContextService>().Ctx;
      if (ctx.Accounts.Count(a => a.UserId == userId) > 0)
      {
        var account = ctx.Accounts.First(a => a.UserId == userId);
        if (ctx.FuturePlans.Count(fp => fp.FuturePlanId == account.FuturePlanId && account.FuturePlanId != null) > 0)
        {
          var futurePlan = ctx.FuturePlans.First(fp => fp.FuturePlanId == account.FuturePlanId && account.FuturePlanId != null);
          account.PricingPlanId = account.FuturePlanId;
          account.ExpiredDate = DateTime.Now.AddMonths(futurePlan.PricingPeriod.Value);
          account.FuturePlanId = null;
          ctx.FuturePlans.Remove(futurePlan);
          ServiceLocator.Current.GetInstance<IDomainContextService>().SubmitChanges(this, null);
        }
      }
    }
    /// <summary>
    /// method for finding Future pricing plan
    /// params: Guid userId
    /// </summary>
    public void GetFuturePricingPlan(Guid userId)
    {
      var ctx = ServiceLocator.Current.GetInstance<IDomainContextService>().Ctx;
      var loadOp = ctx.Load(ctx.GetFuturePlanByUserIDQuery(userId), false);

      loadOp.Completed += (sender1, rez) =>
      {

        if (loadOp.HasError)
        {
          Logger.Error("{0} {1}, {2}",
                                loadOp.Error.GetType(),
                                loadOp.Error.Message,
                                loadOp.Error.StackTrace );
          return;
        }

        if (loadOp.Entities.Any())
        {

            _allPricingPlans = new List<PricingPlanModel>();

            var ctxload = ctx.Load(ctx.GetPricingPlansQuery());

            ctxload.Completed += (a, b) =>
              {

                if (ctxload.HasError)
                {
                  Logger.Error("{0} {1}, {2}",
                                        ctxload.Error.GetType(),
                                        ctxload.Error.Message,
                                        ctxload.Error.StackTrace);
                  return;
                }


                var ctxGetPricingFeatures = ctx.Load(ctx.GetPricingFeatureQuery());

                ctxGetPricingFeatures.Completed += (sender, e) =>
                  {

                    if (ctxGetPricingFeatures.HasError)
                    {
                      Logger.Error("{0} {1}, {2}",
                                            ctxGetPricingFeatures.Error.GetType(),
                                            ctxGetPricingFeatures.Error.Message,
                                            ctxGetPricingFeatures.Error.StackTrace);
                      return;
                    }

                    if (ctxload.Entities != null && ctxload.Entities.Any() )
                    {

                      var pricingPlan = ctxload.Entities.First(plan => plan.PricingPlanId == loadOp.Entities.First().PricingPlanId);

                      ConvertToPricingPlanModel(pricingPlan, fPP =>
                          {
                            if (fPP == null) return;
                            FuturePricePlan = fPP;
                          });

                    }

                    
                  };

              };
          


        }
        else {
          FuturePricePlan = null;
        }


      };
    }
    /// <summary>
    /// method find all pricing plans
    /// params: Action(List(PricingPlanModel)) callback
    /// </summary>
    public void GetAllPricingPlans(Action<List<PricingPlanModel>> callback)
    {

      if (_allPricingPlans != null && _allPricingPlans.Any())
      {
        if (callback != null)
          callback(_allPricingPlans.Where(a => a.PricingPlanId != 5).ToList());
      }
      else
      {

       
      var plans = new List<PricingPlanModel>();
      _allPricingPlans = plans;
      var ctx = ServiceLocator.Current.GetInstance<IDomainContextService>().Ctx;
      var ctxload = ctx.Load(ctx.GetPricingPlansQuery());

      ctxload.Completed += (sender, args) =>
      {

        if (ctxload.HasError)
        {
          Logger.Error("{0} {1}, {2}",
                                ctxload.Error.GetType(),
                                ctxload.Error.Message,
                                ctxload.Error.StackTrace);
          if (callback != null) callback(null);
          return;
        }

        var ctxGetPricingFeatures = ctx.Load(ctx.GetPricingFeatureQuery());

        ctxGetPricingFeatures.Completed += (a, b) =>
          {

            if (ctxGetPricingFeatures.HasError)
            {
              Logger.Error("{0} {1}, {2}",
                                    ctxGetPricingFeatures.Error.GetType(),
                                    ctxGetPricingFeatures.Error.Message,
                                    ctxGetPricingFeatures.Error.StackTrace);
              if (callback != null) callback(null);
              return;
            }

            if (ctxload.Entities != null && ctxload.Entities.Any())
            {
              _activePlans = ctxload.Entities.Count();
              foreach (var pricingPlan in ctxload.Entities)
              {

                ConvertToPricingPlanModel(pricingPlan, model =>
                    {
                      if (model == null)
                        _activePlans--;
                      else
                        plans.Add(model);

                      if (_activePlans <= plans.Count)
                      {
                        if (callback != null)
                          callback(plans.Where(plan => plan.PricingPlanId != 5).ToList() );
                      }
                    });
              }
            }
            else
            if (callback != null) callback(null);
          };

      };
      }
    }
    #endregion

    #region Plan changes
    public System.Threading.Tasks.Task<RequestResult<bool>> ChangePricingPlan(Guid userId, int pricingPlanId)
    {
      return Ctx().SetPricingPlan(userId, pricingPlanId).ToRequestResult();
    }

    public System.Threading.Tasks.Task<RequestResult<bool>> StartTrial(Guid userId, string name)
    {
      return Ctx().StartTrial(userId, name).ToRequestResult();
    }

    public System.Threading.Tasks.Task<RequestResult<PricingDTO>> GetPricingPlans()
    {
      return Ctx().GetPricingInfo().ToRequestResult();
    }
    #endregion
    
  }
}

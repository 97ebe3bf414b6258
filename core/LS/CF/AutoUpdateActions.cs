using System;
using System.Collections.Generic;
using System.Web;
using LS.DAL;
using LS.Enums;
using LS.Models.AutoUpdate;
using Newtonsoft.Json;

namespace LS.CF
{
    /// <summary>~/configuration/AutoUpdate/AutoUpdateActions.aspx, which the auto-update settings page calls with
    /// ?action=: edittype (type=1 installs automatically, 0 not), editserver (server=, empty for none), getconfig (the
    /// state of the buttons), checkforupdate and triggerupdate (a check or an install for the scan servers to run) answer
    /// with JSON {Error, Emsg, ReturnValues}; changemaintenanceperiod shows the dialog's form on a GET (the page's markup
    /// reads config) and saves the posted form (days, starthour, endhour), answering with the new period's text in
    /// ReturnValue.</summary>
    public static class AutoUpdateActions
    {
        public static void Load(ref AutoUpdateConfig config)
        {
            HttpRequest request = HttpContext.Current.Request;
            object returnValues = null;
            string returnValue = null;
            switch (request["action"])
            {
                case "edittype":
                    AutoUpdateRepository.SaveType((AutoUpdateType)int.Parse(request["type"]));
                    break;
                case "editserver":
                    AutoUpdateRepository.SavePrimaryServer(request["server"]);
                    break;
                case "getconfig":
                    config = AutoUpdateRepository.GetConfig();
                    returnValues = new
                    {
                        IsFetcherCheckingForUpdates = config.IsFetcherCheckingForUpdates ? 1 : 0,
                        DisableTriggerCheckUpdatesButton = config.DisableTriggerCheckUpdatesButton ? 1 : 0,
                        LastUpdateCheck = config.LastTimeCheckedForUpdates.HasValue
                            ? config.LastTimeCheckedForUpdates.Value.ToString(User.Current().DateTimeFormat) : "",
                        IsAutoUpdateTriggeredByUser = config.IsAutoUpdateTriggeredByUser ? 1 : 0,
                        DisableTriggerAutoUpdateButton = AutoUpdateRepository.DisableTriggerAutoUpdateButton(config) ? 1 : 0,
                    };
                    break;
                case "checkforupdate":
                    AutoUpdateRepository.RequestCheckForUpdates();
                    break;
                case "triggerupdate":
                    AutoUpdateRepository.RequestInstall();
                    break;
                case "changemaintenanceperiod" when request.HttpMethod == "POST":
                    var days = new List<DayOfWeek>();
                    foreach (string day in request.Form.GetValues("days") ?? new string[0])
                        days.Add((DayOfWeek)int.Parse(day));
                    AutoUpdateRepository.SaveMaintenancePeriod(days, int.Parse(request.Form["starthour"]), int.Parse(request.Form["endhour"]));
                    config = AutoUpdateRepository.GetConfig();
                    returnValue = config.AutoUpdateMaintenancePeriod;
                    break;
                default:
                    // The dialog's form (changemaintenanceperiod on a GET).
                    config = AutoUpdateRepository.GetConfig();
                    return;
            }
            HttpResponse response = HttpContext.Current.Response;
            // Sent as text: the page's script parses it itself (JSON.parse).
            response.Write(JsonConvert.SerializeObject(new { Error = false, Emsg = "", ReturnValues = returnValues, ReturnValue = returnValue }));
            response.End();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LS.Models.Citrix;

namespace LS.Controllers.Citrix
{
    /// <summary>Citrix guests, their appliances and the kinds of extra information stored for them.</summary>
    public static class CitrixGuestController
    {
        /// <summary>The guest that the asset is; null when it is none.</summary>
        public static CitrixGuest GetGuestByAssetId(int assetId)
        {
            DataRow row = DB.GetFirstDataRow("SELECT GuestId, AssetId, ApplianceId FROM tblCitrixGuest WHERE AssetId = @assetId",
                DB.NewDBParameter("@assetId", assetId));
            if (row == null) return null;
            return new CitrixGuest
            {
                GuestId = Convert.ToInt32(row["GuestId"]),
                AssetId = Convert.ToInt32(row["AssetId"]),
                ApplianceId = row["ApplianceId"] == DBNull.Value ? (int?)null : Convert.ToInt32(row["ApplianceId"]),
            };
        }

        /// <summary>Every kind of extra information, by name.</summary>
        public static List<CitrixGuestExtraInfoType> GetExtraInfoTypes()
        {
            return DB.ExecuteDataset("SELECT InfoTypeId, Name, ExtraInfoTypeIcon16, IsDictionary FROM tsysCitrixGuestExtraInfoTypes ORDER BY Name")
                .Rows.Cast<DataRow>().Select(ToExtraInfoType).ToList();
        }

        /// <summary>The kind of extra information with this id (as text, from the page's subdet); null when there is none.</summary>
        public static CitrixGuestExtraInfoType GetExtraInfoType(string infoTypeId)
        {
            int id;
            if (!int.TryParse(infoTypeId, out id)) return null;
            DataRow row = DB.GetFirstDataRow("SELECT InfoTypeId, Name, ExtraInfoTypeIcon16, IsDictionary FROM tsysCitrixGuestExtraInfoTypes WHERE InfoTypeId = @infoTypeId",
                DB.NewDBParameter("@infoTypeId", id));
            return row == null ? null : ToExtraInfoType(row);
        }

        /// <summary>The appliance with this id; null when there is none.</summary>
        public static CitrixAppliance GetApplicanceByApplianceId(int applianceId)
        {
            DataRow row = DB.GetFirstDataRow("SELECT ApplianceId, Name, Description FROM tblCitrixAppliance WHERE ApplianceId = @applianceId",
                DB.NewDBParameter("@applianceId", applianceId));
            if (row == null) return null;
            return new CitrixAppliance
            {
                ApplianceId = Convert.ToInt32(row["ApplianceId"]),
                Name = Convert.ToString(row["Name"]),
                Description = Convert.ToString(row["Description"]),
            };
        }

        private static CitrixGuestExtraInfoType ToExtraInfoType(DataRow row)
        {
            return new CitrixGuestExtraInfoType
            {
                InfoTypeId = Convert.ToInt32(row["InfoTypeId"]),
                Name = Convert.ToString(row["Name"]),
                ExtraInfoTypeIcon16 = Convert.ToString(row["ExtraInfoTypeIcon16"]),
                IsDictionary = row["IsDictionary"] != DBNull.Value && Convert.ToBoolean(row["IsDictionary"]),
            };
        }
    }
}

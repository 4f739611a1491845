using System.Collections.Generic;
using ElneraComponent.Database;
using ElneraComponent.Model;

namespace ElneraComponent.DataAccess
{
    /// <summary>Assets (EPMS_Assets) and their usage records (EPMS_AssetsDetail).</summary>
    public class AssetsDA
    {
        private const string Assets = "EPMS_Assets";
        private const string Detail = "EPMS_AssetsDetail";

        /// <summary>Every asset.</summary>
        public List<EPMS_Assets> GetAssets()
        {
            return Db.Query<EPMS_Assets>("SELECT * FROM `EPMS_Assets` ORDER BY `Assets_ID`");
        }

        /// <summary>The asset with this Assets_ID (zero or one row).</summary>
        public List<EPMS_Assets> GetAssets(int id)
        {
            return Db.Query<EPMS_Assets>("SELECT * FROM `EPMS_Assets` WHERE `Assets_ID` = @p0", id);
        }

        /// <summary>Adds an asset; returns the rows added.</summary>
        public int AddAssets(EPMS_Assets assets)
        {
            return Db.Insert(Assets, assets, "Assets_ID");
        }

        /// <summary>Writes every field of the asset with this Assets_ID; returns the rows matched.</summary>
        public int UpdateAssets(EPMS_Assets assets)
        {
            return Db.Update(Assets, assets, "Assets_ID");
        }

        /// <summary>Deletes the asset with this Assets_ID; returns the rows deleted.</summary>
        public int DeleteAssets(int id)
        {
            return Db.Execute("DELETE FROM `EPMS_Assets` WHERE `Assets_ID` = @p0", id);
        }

        /// <summary>The usage records of the asset with this Assets_ID.</summary>
        public List<EPMS_AssetsDetail> GetAssetsDetail(int assetsId)
        {
            return Db.Query<EPMS_AssetsDetail>(
                "SELECT * FROM `EPMS_AssetsDetail` WHERE `Assets_ID` = @p0 ORDER BY `AssetsDetail_ID`", assetsId);
        }

        /// <summary>Adds a usage record; returns the rows added.</summary>
        public int AddAssetsDetail(EPMS_AssetsDetail detail)
        {
            return Db.Insert(Detail, detail, "AssetsDetail_ID");
        }

        /// <summary>Deletes the usage record with this AssetsDetail_ID; returns the rows deleted.</summary>
        public int DeleteAssetsDetail(int detailId)
        {
            return Db.Execute("DELETE FROM `EPMS_AssetsDetail` WHERE `AssetsDetail_ID` = @p0", detailId);
        }

        /// <summary>Deletes every usage record of the asset with this Assets_ID; returns the rows deleted.</summary>
        public int DeleteAssetsDetailByAssetsId(int assetsId)
        {
            return Db.Execute("DELETE FROM `EPMS_AssetsDetail` WHERE `Assets_ID` = @p0", assetsId);
        }
    }
}

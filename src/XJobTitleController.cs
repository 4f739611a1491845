/*
 * Data-source controller over X_JobTitle records; its DataObject attributes let data-bound
 * controls find its select, delete, insert and update methods. Reads fill collections from
 * SubSonic queries, deletes report whether exactly one row changed, and writes fill a fresh
 * XJobTitle from the arguments and save it under the current user name.
 */
using System;
using System.Linq;
using SubSonic;
using SubSonic.Utilities;
using System.ComponentModel;

namespace PelriBex {
    /// <summary>
    /// Controller class for X_JobTitle
    /// </summary>
    [DataObject]
    public class XJobTitleController {
        // Preload our schema..
        XJobTitle thisSchemaLoad = new XJobTitle();
		/// <summary>
		/// Empty means the name has not been resolved yet.
		/// </summary>
		private string userName = String.Empty;
		
		/// <summary>
		/// On first use, the name comes from the request's user when an HttpContext exists and from
		/// the thread principal otherwise. It is then cached for the controller's lifetime, but an
		/// empty result is looked up again on each access.
		/// </summary>
		protected string UserName {
			get {
				if (userName.Length == 0) {
					if (System.Web.HttpContext.Current != null) {
						userName=System.Web.HttpContext.Current.User.Identity.Name;
					}
					else {
						userName=System.Threading.Thread.CurrentPrincipal.Identity.Name;
					}
				}
				return userName;
			}
		}
		
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public XJobTitleCollection FetchAll() {
            XJobTitleCollection coll = new XJobTitleCollection();
            Query qry = new Query(XJobTitle.Schema);
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public XJobTitleCollection FetchByID(object Id) {
            XJobTitleCollection coll = new XJobTitleCollection().Where("Id", Id).Load();
            return coll;
        }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public XJobTitleCollection FetchByQuery(Query qry) {
            XJobTitleCollection coll = new XJobTitleCollection();
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }

        [DataObjectMethod(DataObjectMethodType.Delete, true)]
        public bool Delete(object Id) {
            // True only when exactly one row is affected; zero rows or several rows both give
            // false.
            return (XJobTitle.Delete(Id) == 1);
        }
        [DataObjectMethod(DataObjectMethodType.Delete, false)]
        public bool Destroy(object Id) {
            return (XJobTitle.Destroy(Id) == 1);
        }
        
        
        [DataObjectMethod(DataObjectMethodType.Insert, true)] 
        public void Insert(string Name,string Remark,DateTime? CreatedOn,string CreatedBy,DateTime? ModifiedOn,string ModifiedBy) {
            XJobTitle item = new XJobTitle();
            
            item.Name = Name;
            
            item.Remark = Remark;
            
            item.CreatedOn = CreatedOn;
            
            item.CreatedBy = CreatedBy;
            
            item.ModifiedOn = ModifiedOn;
            
            item.ModifiedBy = ModifiedBy;
            
        
            item.Save(UserName);
        }

        [DataObjectMethod(DataObjectMethodType.Update, true)] 
        public void Update(int Id,string Name,string Remark,DateTime? CreatedOn,string CreatedBy,DateTime? ModifiedOn,string ModifiedBy) {
            XJobTitle item = new XJobTitle();
            // Marking the fresh object as loaded and not new makes Save update the row with the
            // given Id instead of inserting a new one.
            item.MarkOld();
            item.IsLoaded = true;
		
			item.Id = Id;
			
			item.Name = Name;
			
			item.Remark = Remark;
			
			item.CreatedOn = CreatedOn;
			
			item.CreatedBy = CreatedBy;
			
			item.ModifiedOn = ModifiedOn;
			
			item.ModifiedBy = ModifiedBy;
			
        
            item.Save(UserName);
        }
    }
}

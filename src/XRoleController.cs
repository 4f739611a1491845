/*
 * A controller for XRole records. The DataObject attributes let data-source designers find its
 * methods. The fetch methods load collections from queries. Insert and Update copy the arguments
 * into an XRole and save it, passing UserName. Delete and Destroy succeed only when exactly one
 * row is affected.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Linq;
using SubSonic;

namespace PelriBex
{
	/// <summary>
	/// Controller class for XRole
	/// </summary>
	[DataObject]
	public partial class XRoleController
	{
		XRole thisSchemaLoad = new XRole();
		private string userName = String.Empty;

		protected string UserName
		{
			get
			{
				// Only a non-empty name is cached. The name comes from the HTTP request's user
				// when HttpContext.Current exists, and otherwise from the thread principal.
				if(this.userName.Length == 0)
				{
					if (System.Web.HttpContext.Current != null)
					{
						this.userName = System.Web.HttpContext.Current.User.Identity.Name;
					}
					else
					{
						this.userName = System.Threading.Thread.CurrentPrincipal.Identity.Name;
					}
				}

                return this.userName;
			}
		}
	    
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public XRoleCollection FetchAll()
		{
			XRoleCollection coll = new XRoleCollection();
			Query qry = new Query(XRole.Schema);
			coll.LoadAndCloseReader(qry.ExecuteReader());
			return coll;
		}

		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public XRoleCollection FetchByID(object Id)
		{
			// FetchByID returns a collection filtered on Id, not a single XRole.
			XRoleCollection coll = new XRoleCollection().Where("Id", Id).Load();
            return coll;
		}
		
		[DataObjectMethod(DataObjectMethodType.Select, false)] 
        public XRoleCollection FetchByQuery(Query qry) 
        { 
			XRoleCollection coll = new XRoleCollection();
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }

		[DataObjectMethod(DataObjectMethodType.Delete, true)]
		public bool Delete(object Id)
		{
			// Any affected-row count other than 1 is reported as false.
			return (XRole.Delete(Id) == 1);
		}
		
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public bool Destroy(object Id)
		{
            return (XRole.Destroy(Id) == 1);
		}

		[DataObjectMethod(DataObjectMethodType.Insert, true)]
		public void Insert(string Name ,string Remark ,DateTime? CreatedOn ,string CreatedBy ,DateTime? ModifiedOn ,string ModifiedBy) 
	    {
			XRole item = new XRole();
			
			item.Name = Name;
			
			item.Remark = Remark;
			
			item.CreatedOn = CreatedOn;
			
			item.CreatedBy = CreatedBy;
			
			item.ModifiedOn = ModifiedOn;
			
			item.ModifiedBy = ModifiedBy;		
			
			
			item.Save(this.UserName);
		}
		
		[DataObjectMethod(DataObjectMethodType.Update, true)]
		public void Update(int Id,string Name ,string Remark ,DateTime? CreatedOn ,string CreatedBy ,DateTime? ModifiedOn ,string ModifiedBy) 
	    {
			XRole item = new XRole();
			// Marking the object as old and loaded makes Save update the row with this Id instead
			// of inserting one. No row is read first, so all passed fields overwrite the stored
			// ones.
			item.MarkOld();
			item.IsLoaded = true;
			
			item.Id = Id;
			
			item.Name = Name;
			
			item.Remark = Remark;
			
			item.CreatedOn = CreatedOn;
			
			item.CreatedBy = CreatedBy;
			
			item.ModifiedOn = ModifiedOn;
			
			item.ModifiedBy = ModifiedBy;
			item.Save(this.UserName);
		}
	}
}

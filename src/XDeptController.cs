/*
 * A controller for XDept records. The DataObject attributes let data-source designers find its
 * select, insert, update and delete methods. The fetch methods fill SubSonic collections from
 * queries. Insert and Update copy their arguments into an XDept and save it, passing UserName.
 * Delete and Destroy return true only when exactly one row is affected.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Linq;
using SubSonic;

namespace PelriBex
{
	/// <summary>
	/// Controller class for XDept
	/// </summary>
	[DataObject]
	public partial class XDeptController
	{
		XDept thisSchemaLoad = new XDept();
		private string userName = String.Empty;

		protected string UserName
		{
			get
			{
				// The name is cached after the first lookup. An empty name, as for an anonymous
				// user, fails the length test and is looked up again on every access. Inside a web
				// request the HTTP user is used; otherwise the thread's principal.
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
		public XDeptCollection FetchAll()
		{
			XDeptCollection coll = new XDeptCollection();
			Query qry = new Query(XDept.Schema);
			coll.LoadAndCloseReader(qry.ExecuteReader());
			return coll;
		}

		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public XDeptCollection FetchByID(object Id)
		{
			// FetchByID filters on the Id column by equality and returns a collection rather than
			// a single record.
			XDeptCollection coll = new XDeptCollection().Where("Id", Id).Load();
            return coll;
		}
		
		[DataObjectMethod(DataObjectMethodType.Select, false)] 
        public XDeptCollection FetchByQuery(Query qry) 
        { 
			XDeptCollection coll = new XDeptCollection();
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }

		[DataObjectMethod(DataObjectMethodType.Delete, true)]
		public bool Delete(object Id)
		{
			// Delete and Destroy differ only in which XDept method they call. Both compare the
			// returned count with 1, so 0 or 2 affected rows give false.
			return (XDept.Delete(Id) == 1);
		}
		
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public bool Destroy(object Id)
		{
            return (XDept.Destroy(Id) == 1);
		}

		[DataObjectMethod(DataObjectMethodType.Insert, true)]
		public void Insert(string Name ,string Remark ,int ParentDeptId ,int SortIndex ,DateTime? CreatedOn ,string CreatedBy ,DateTime? ModifiedOn ,string ModifiedBy) 
	    {
			XDept item = new XDept();
			
			item.Name = Name;
			
			item.Remark = Remark;
			
			item.ParentDeptId = ParentDeptId;
			
			item.SortIndex = SortIndex;
			
			item.CreatedOn = CreatedOn;
			
			item.CreatedBy = CreatedBy;
			
			item.ModifiedOn = ModifiedOn;
			
			item.ModifiedBy = ModifiedBy;		
			
			
			item.Save(this.UserName);
		}
		
		[DataObjectMethod(DataObjectMethodType.Update, true)]
		public void Update(int Id,string Name ,string Remark ,int ParentDeptId ,int SortIndex ,DateTime? CreatedOn ,string CreatedBy ,DateTime? ModifiedOn ,string ModifiedBy) 
	    {
			XDept item = new XDept();
			// MarkOld and IsLoaded make the new object count as an existing record, so Save issues
			// an update for Id instead of an insert, without reading the row first. Every column,
			// CreatedOn and CreatedBy included, is written from the arguments.
			item.MarkOld();
			item.IsLoaded = true;
			
			item.Id = Id;
			
			item.Name = Name;
			
			item.Remark = Remark;
			
			item.ParentDeptId = ParentDeptId;
			
			item.SortIndex = SortIndex;
			
			item.CreatedOn = CreatedOn;
			
			item.CreatedBy = CreatedBy;
			
			item.ModifiedOn = ModifiedOn;
			
			item.ModifiedBy = ModifiedBy;
			item.Save(this.UserName);
		}
	}
}

/*
 * Page class deriving from PageBase whose load handler does no work.
 */
using System;

namespace PelriBex.Customer
{
    public partial class CustomerAdvancedSearch : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}

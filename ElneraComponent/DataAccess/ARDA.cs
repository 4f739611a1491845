using System.Collections.Generic;
using ElneraComponent.Database;
using ElneraComponent.Model;

namespace ElneraComponent.DataAccess
{
    /// <summary>
    /// Receivables of a project: planned receipts (EPMS_ARPlan), payments received (EPMS_ARPayment) and
    /// invoices issued (EPMS_ARInvoice). Updates keep the creation stamp, and keep the project when the
    /// caller leaves Project_ID at 0.
    /// </summary>
    public class ARDA
    {
        private const string Plan = "EPMS_ARPlan";
        private const string Payment = "EPMS_ARPayment";
        private const string Invoice = "EPMS_ARInvoice";

        // ------------------------------------------------------------ plans

        /// <summary>The receivable plans of a project, in the order they were added (the name is as the pages call it).</summary>
        public List<EPMS_ARPlan> GetARPlanByFK(int pid)
        {
            return Db.Query<EPMS_ARPlan>("SELECT * FROM `EPMS_ARPlan` WHERE `Project_ID` = @p0 ORDER BY `ARPlan_ID`", pid);
        }

        /// <summary>The receivable plan with this ARPlan_ID (zero or one row).</summary>
        public List<EPMS_ARPlan> GetARPlanById(int id)
        {
            return Db.Query<EPMS_ARPlan>("SELECT * FROM `EPMS_ARPlan` WHERE `ARPlan_ID` = @p0", id);
        }

        /// <summary>Adds a receivable plan; returns the rows added.</summary>
        public int AddARPlan(EPMS_ARPlan plan)
        {
            return Db.Insert(Plan, plan, "ARPlan_ID");
        }

        /// <summary>Writes the receivable plan with this ARPlan_ID; returns the rows matched.</summary>
        public int UpdateARPlan(EPMS_ARPlan plan)
        {
            return ProjectRecords.Update(Plan, plan, "ARPlan_ID", ProjectRecords.None, "Project_ID");
        }

        // ------------------------------------------------------------ payments

        /// <summary>The payments received on a project, in the order they were added.</summary>
        public List<EPMS_ARPayment> GetARPaymentByFK(int pid)
        {
            return Db.Query<EPMS_ARPayment>("SELECT * FROM `EPMS_ARPayment` WHERE `Project_ID` = @p0 ORDER BY `ARPayment_ID`", pid);
        }

        /// <summary>The payment with this ARPayment_ID (zero or one row).</summary>
        public List<EPMS_ARPayment> GetARPaymentById(int id)
        {
            return Db.Query<EPMS_ARPayment>("SELECT * FROM `EPMS_ARPayment` WHERE `ARPayment_ID` = @p0", id);
        }

        /// <summary>Adds a payment; returns the rows added.</summary>
        public int AddARPayment(EPMS_ARPayment payment)
        {
            return Db.Insert(Payment, payment, "ARPayment_ID");
        }

        /// <summary>Writes the payment with this ARPayment_ID; returns the rows matched.</summary>
        public int UpdateARPayment(EPMS_ARPayment payment)
        {
            return ProjectRecords.Update(Payment, payment, "ARPayment_ID", ProjectRecords.None, "Project_ID");
        }

        // ------------------------------------------------------------ invoices

        /// <summary>The invoices issued on a project, in the order they were added.</summary>
        public List<EPMS_ARInvoice> GetARInvoiceByFK(int pid)
        {
            return Db.Query<EPMS_ARInvoice>("SELECT * FROM `EPMS_ARInvoice` WHERE `Project_ID` = @p0 ORDER BY `ARInvoice_ID`", pid);
        }

        /// <summary>The invoice with this ARInvoice_ID (zero or one row).</summary>
        public List<EPMS_ARInvoice> GetARInvoiceById(int id)
        {
            return Db.Query<EPMS_ARInvoice>("SELECT * FROM `EPMS_ARInvoice` WHERE `ARInvoice_ID` = @p0", id);
        }

        /// <summary>Adds an invoice; returns the rows added.</summary>
        public int AddARInvoice(EPMS_ARInvoice invoice)
        {
            return Db.Insert(Invoice, invoice, "ARInvoice_ID");
        }

        /// <summary>Writes the invoice with this ARInvoice_ID; returns the rows matched.</summary>
        public int UpdateARInvoice(EPMS_ARInvoice invoice)
        {
            return ProjectRecords.Update(Invoice, invoice, "ARInvoice_ID", ProjectRecords.None, "Project_ID");
        }
    }
}

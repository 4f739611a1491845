/*
 * Declares SPs, an empty public class with no members.
 */
using System.Data.SqlClient;

namespace PelriBex
{
    public class SPs
    {

    }
}

/*
 * Checks that a QuadeRo.Licensing built from StandIn.Server in lower case and the repository's
 * connection string throws, and that the repository's tblLicense table holds no rows afterwards.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using Xunit;

namespace BackEnd.Tests
{
    public class LicensingTests
    {
        [Fact]
        public void TheClientLicenceFindsNoLicenceOnTheStandIn()
        {
            // Constructed as PelriLixLicense.Reconnect constructs it.
            Assert.ThrowsAny<Exception>(() => new QuadeRo.Licensing(StandIn.Server.ToLower(), StandIn.ConnectionString(StandIn.Repository),
                "aaaa1111wwwweeee", "aaaassssggggeeee", QuadeRo.enLicAppType.Pro, "1.0", TraceLevel.Error));
            // A separate connection counts the tblLicense rows, so the assertion also covers a
            // constructor that added no row before throwing.
            using (SqlConnection connection = new SqlConnection(StandIn.ConnectionString(StandIn.Repository)))
            {
                connection.Open();
                Assert.Equal(0, Convert.ToInt32(new SqlCommand("select count(*) from tblLicense", connection).ExecuteScalar()));
            }
        }
    }
}

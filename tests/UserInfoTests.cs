/*
 * Tests the service through a real channel: each test class instance opens a host on the fixed
 * address and a client channel to it, and Dispose closes both. A fresh random name per instance
 * keeps each test's first call on a name that has not been added yet. The update test then checks
 * the stored row directly in the database.
 */
using System;
using System.ServiceModel;
using NHibernate;
using Solravio.Contract;
using Solravio.DAL;
using Solravio.Host;
using Xunit;

namespace Solravio.Tests
{
    /// <summary>
    /// Calls each job through the host's endpoint, as a SOAP client does.
    /// </summary>
    public class UserInfoTests : IDisposable
    {
        private ServiceHost m_Host;
        private ChannelFactory<IUserInfo> m_Factory;
        private IUserInfo m_Client;
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so each instance gets a different
        /// name.
        /// </summary>
        private string m_Name = "user-" + Guid.NewGuid().ToString("N");

        public UserInfoTests()
        {
            this.m_Host = Program.CreateHost();
            this.m_Host.Open();
            this.m_Factory = new ChannelFactory<IUserInfo>(new BasicHttpBinding(), Program.Address);
            this.m_Client = this.m_Factory.CreateChannel();
        }

        public void Dispose()
        {
            // Closes the client factory first, then the host, which releases the address for the
            // next test's host.
            this.m_Factory.Close();
            this.m_Host.Close();
        }

        [Fact]
        public void AddAnswersFalseForAnExistingName()
        {
            Assert.True(this.m_Client.AddUserInfo(this.m_Name, "first", "on"));
            Assert.False(this.m_Client.AddUserInfo(this.m_Name, "second", "off"));
        }

        [Fact]
        public void ExistTellsAddedNamesOnly()
        {
            Assert.False(this.m_Client.ExistUserInfo(this.m_Name));
            this.m_Client.AddUserInfo(this.m_Name, "first", "on");
            Assert.True(this.m_Client.ExistUserInfo(this.m_Name));
        }

        [Fact]
        public void UpdateChangesTheRowOfAKnownName()
        {
            // Updating a name that has not been added is expected to return false.
            Assert.False(this.m_Client.UpdateUserInfo(this.m_Name, "second", "off"));
            this.m_Client.AddUserInfo(this.m_Name, "first", "on");
            Assert.True(this.m_Client.UpdateUserInfo(this.m_Name, "second", "off"));
            // The row is read through NHibernate because the contract has no operation that
            // returns a description or a state.
            using (ISession session = new SessionFactory().Session)
            {
                Model.UserInfo info = session.CreateQuery("from UserInfo where Name=:name")
                    .SetParameter("name", this.m_Name).UniqueResult<Model.UserInfo>();
                Assert.Equal("second", info.Description);
                Assert.Equal("off", info.State);
            }
        }
    }
}

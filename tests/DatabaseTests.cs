/*
 * xUnit tests against the database that SampleData initializes. One test saves a new job graph in
 * one context and reads it back in a fresh one. The other checks the seeded counts, and checks
 * that a forced reinitialization discards an added row. xUnit builds a new class instance for each
 * test, so the constructor resets the data before every test.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Recruitment.Models;
using Recruitment.Models.SampleData;
using Xunit;

namespace Recruitment.Tests
{
    // The tests share one database file, which SampleData drops and recreates before each of them.
    public class DatabaseTests
    {
        public DatabaseTests()
        {
            Database.SetInitializer(new SampleData());
            using (var context = new RecruitmentEntities())
                context.Database.Initialize(true);
        }

        [Fact]
        public void JobIsSavedAndReadBackWithItsCompanyPersonAndDetails()
        {
            // A time of day is included so the test also checks that the time part survives the
            // round trip.
            var date = new DateTime(2026, 11, 1, 9, 30, 0);
            using (var context = new RecruitmentEntities())
            {
                var company = new Company { Name = "Acme", AddressInfo = new AddressInfo { City = "Ottawa" } };
                // The empty AddressInfo is needed because EF6 refuses to save a null complex-type
                // property.
                var person = new Person { FName = "Ann", Company = company, AddressInfo = new AddressInfo() };
                // Adding the job adds the whole graph in one SaveChanges, and the company shared
                // by the job and the person is inserted once.
                context.Jobs.Add(new Job { DateOfJob = date, Description = "Paint", Company = company, Person = person, NoOfHoursWorked = 3,
                    JobDetails = new List<JobDetail> { new JobDetail { Description = "walls" }, new JobDetail { Description = "doors" } } });
                context.SaveChanges();
            }
            // A second context makes the reads come from the database rather than from the objects
            // the first context is tracking.
            using (var context = new RecruitmentEntities())
            {
                var job = context.Jobs.Single(j => j.Description == "Paint");
                Assert.Equal(date, job.DateOfJob);
                Assert.Equal("Ottawa", job.Company.AddressInfo.City);
                Assert.Equal("Ann", job.Person.FName);
                Assert.Equal(new[] { "walls", "doors" }, job.JobDetails.Select(d => d.Description));
                // Counting rows in the table confirms the two details were inserted once each and
                // not duplicated.
                Assert.Equal(2, context.JobDetails.Count(d => d.Description == "walls" || d.Description == "doors"));
            }
        }

        [Fact]
        public void SampleDataSeedsTheAgencyAndIsRecreatedOnEveryRun()
        {
            using (var context = new RecruitmentEntities())
            {
                // These counts are what the SampleData seed must produce; changing the seed means
                // changing them.
                Assert.Equal(6, context.Companies.Count());
                var home = context.Companies.Single(c => c.isHomeCompany);
                Assert.Equal(5, home.Persons.Count);
                Assert.Equal(7, context.Jobs.Count());
                Assert.Equal(7, context.JobDetails.Count());
                var cake = context.Jobs.Single(j => j.Description == "Bake the cake");
                Assert.Equal("Canadian Tire Inc", cake.Company.Name);
                Assert.Equal("Homer", cake.Person.FName);
                Assert.Equal("some job detail", cake.JobDetails.Single().Description);

                // The added row is saved first so the forced reinitialization below has something
                // to discard.
                context.Companies.Add(new Company { Name = "Added later", AddressInfo = new AddressInfo() });
                context.SaveChanges();
                // Reinitializing drops and recreates the database, so the fresh context below no
                // longer sees the added company.
                context.Database.Initialize(true);
            }
            using (var context = new RecruitmentEntities())
                Assert.False(context.Companies.Any(c => c.Name == "Added later"));
        }
    }
}

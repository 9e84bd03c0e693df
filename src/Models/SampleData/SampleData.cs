/*
 * Seeds a fresh database with demonstration data each time Entity Framework initializes the
 * RecruitmentEntities context. The database is dropped and rebuilt, so anything saved earlier is
 * lost. Companies are built first, then persons who point at the home company, then jobs that look
 * up their company by Name and their person by FName in those in-memory lists. All three lists are
 * added to the context and written with one SaveChanges call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Recruitment.Models;


namespace Recruitment.Models.SampleData
{
    /// <summary>
    /// Deriving from DropCreateDatabaseAlways means Entity Framework drops and recreates the
    /// database on every initialization, then calls Seed.
    /// </summary>
    public class SampleData : System.Data.Entity.DropCreateDatabaseAlways<RecruitmentEntities>
    {
        /// <summary>
        /// Runs against the newly created, empty database, so no existence checks are needed before
        /// adding rows.
        /// </summary>
        protected override void Seed(RecruitmentEntities context)
        {
            // Exactly one company has isHomeCompany set to true; the person list relies on that,
            // and a second or missing home company makes the Single calls below throw.
            var companies = new List<Recruitment.Models.Company>
                {
                    new Company {isHomeCompany=true, Name="Good Job Recruitment Company", Phone="4165654566", Email="info@staffing.example", Website="http://www.staffing.example" ,Persons=new List<Person>(), AddressInfo=new AddressInfo { Address1 = "123 Yonge St", Address = "" , City= "Toronto" , Country="Canada" , Postalcode="A1B1C1" , State="Ontario" }},
                    new Company {isHomeCompany=false, Name="Walmart Inc", Phone="5043359578", Persons=new List<Person>(), AddressInfo=new AddressInfo { Address="115 King St East" , Address1="", City="Toronto", Country="Canada", Postalcode="P1D1C1", State="Alberta"}},
                    new Company {isHomeCompany=false, Name="Home Depot Inc", Phone="4165447878", Persons=new List<Person>(), AddressInfo=new AddressInfo { Address="226 Sheppard Ave West" , Address1="", City="Toronto", Country="Canada", Postalcode="A1B1C3", State="Ontario"}},
                    new Company {isHomeCompany=false, Name="Parker Furnitures", Phone="4162158464", Persons=new List<Person>(), AddressInfo=new AddressInfo { Address="999 Duffern St" , Address1="Unit 111", City="Toronto", Country="Canada", Postalcode="A1B2C1", State="Ontario"}},
                    new Company {isHomeCompany=false, Name="Canadian Tire Inc", Phone="4162158464", Persons=new List<Person>(), AddressInfo=new AddressInfo { Address="999 Duffern St" , Address1="Unit 111", City="Toronto", Country="Canada", Postalcode="A1B2C1", State="Ontario"}},
                    new Company {isHomeCompany=false, Name="Johnson and Johnson", Phone="6472251212", Persons=new List<Person>(), AddressInfo=new AddressInfo { Address="321 Queen St West" , Address1="", City="Toronto", Country="Canada", Postalcode="A2B1C1", State="Ontario"}},
                };

            // Every person is assigned to the home company; FName values must stay unique because
            // jobs find their person with Single on FName.
            var persons = new List<Person> {
                    new Person { FName = "Homer", LName = "Simpson", Company = companies.Single(c => c.isHomeCompany), AddressInfo=new AddressInfo { Address="123 Wale St" , Address1="", City="Toronto", Country="Canada", Postalcode="M3M4M3", State="Ontario"}},
                    new Person { FName = "March", LName = "Lawson", Company = companies.Single(c => c.isHomeCompany), AddressInfo=new AddressInfo { Address="664 Stale St" , Address1="", City="Toronto", Country="Canada", Postalcode="M3M4M3", State="Ontario"}},
                    new Person { FName = "Bart", LName = "Mayor", Company = companies.Single(c => c.isHomeCompany), AddressInfo=new AddressInfo { Address="512 Gale St" , Address1="", City="Toronto", Country="Canada", Postalcode="M3M4M3", State="Ontario"}},
                    new Person { FName = "Maggie", LName = "Simpson", Company = companies.Single(c => c.isHomeCompany), AddressInfo=new AddressInfo { Address="333 Pale St" , Address1="", City="Toronto", Country="Canada", Postalcode="M3M4M3", State="Ontario"}},
                    new Person { FName = "Lisa", LName = "Pen", Company = companies.Single(c => c.isHomeCompany), AddressInfo=new AddressInfo { Address="222 Dale St" , Address1="", City="Toronto", Country="Canada", Postalcode="M3M4M3", State="Ontario"}},
                };

            // DateOfJob is relative to the seeding time, so, seeded on the 10th, these jobs fall
            // on the 11th, 13th, 14th and 16th. Company lookups use Single on Name, so renaming or
            // duplicating a company name breaks them, while reusing a person, as Bart is here, is
            // fine.
            var jobs = new List<Recruitment.Models.Job>
                {
                    new Job {DateOfJob= DateTime.Now.AddDays(1), Description="Remove the problem", Company=companies.Single(c=>c.Name== "Canadian Tire Inc"), Person = persons.Single(e=>e.FName=="March"), JobDetails = new List<JobDetail>{ new JobDetail { Description = "some job detail" } 
 }, NoOfHoursWorked = 5},
                    new Job {DateOfJob= DateTime.Now.AddDays(3), Description="Make the Shake", Company=companies.Single(c=>c.Name== "Canadian Tire Inc"), Person = persons.Single(e=>e.FName=="Lisa"), JobDetails = new List<JobDetail>{ new JobDetail { Description = "some job detail" } 
 }, NoOfHoursWorked = 5},
                    new Job {DateOfJob= DateTime.Now.AddDays(4), Description="Do the dance", Company=companies.Single(c=>c.Name== "Parker Furnitures"), Person = persons.Single(e=>e.FName=="Maggie"), JobDetails = new List<JobDetail>{ new JobDetail { Description = "some job detail" } 
 }, NoOfHoursWorked = 5},
                    new Job {DateOfJob= DateTime.Now.AddDays(6), Description="Fix the device", Company=companies.Single(c=>c.Name== "Johnson and Johnson"), Person = persons.Single(e=>e.FName=="Bart"), JobDetails = new List<JobDetail>{ new JobDetail { Description = "some job detail" } 
 }, NoOfHoursWorked = 5},
                    new Job {DateOfJob= DateTime.Now.AddDays(6), Description="Fire the guy", Company=companies.Single(c=>c.Name== "Walmart Inc"), Person = persons.Single(e=>e.FName=="Homer"), JobDetails = new List<JobDetail>{ new JobDetail { Description = "some job detail" } 
 }, NoOfHoursWorked = 5},
                    new Job {DateOfJob= DateTime.Now.AddDays(4), Description="Resolve the issue", Company=companies.Single(c=>c.Name== "Home Depot Inc"), Person = persons.Single(e=>e.FName=="Bart"), JobDetails = new List<JobDetail>{ new JobDetail { Description = "some job detail" } 
 }, NoOfHoursWorked = 5},
                };

            // This seventh job is dated at the moment of seeding rather than in the future.
            var j1 = new Job { Description = "Bake the cake", Company = companies.Single(c => c.Name == "Canadian Tire Inc"), Person = persons.Single(e => e.FName == "Homer"), DateOfJob = DateTime.Now, JobDetails = new List<JobDetail> { new  JobDetail { Description = "some job detail" } 
 }, NoOfHoursWorked = 5 };

            // Appending it to the list means the jobs ForEach below adds it with the others.
            jobs.Add(j1);
                        
            // Adding an entity attaches the objects it references as well; because persons and
            // jobs hold the same company instances, each company is stored once.
            companies.ForEach(s => context.Companies.Add(s));
            persons.ForEach(s => context.Persons.Add(s));
            // Job details are never added to their own set; they reach the database through each
            // job's JobDetails collection.
            jobs.ForEach(s => context.Jobs.Add(s));

            // One SaveChanges writes all companies, persons, jobs and details; any failure here
            // stops the seeding.
            context.SaveChanges();
        }    
    }
}

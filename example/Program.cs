/*
 * Sets SampleData as the initializer, then prints the single home company with its city and
 * people, and every job by date with its company, person, hours and details.
 */
using System;
using System.Data.Entity;
using System.Linq;
using Recruitment.Models;
using Recruitment.Models.SampleData;

// The host application's part: choose the initializer, then read what it seeded.
Database.SetInitializer(new SampleData());
using (var context = new RecruitmentEntities())
{
    var home = context.Companies.Single(c => c.isHomeCompany);
    Console.WriteLine($"{home.Name}, {home.AddressInfo.City}: {string.Join(", ", home.Persons.Select(p => p.FName + " " + p.LName))}");
    // ToList ends the job query before the lazy loads inside the loop start.
    foreach (var job in context.Jobs.OrderBy(j => j.DateOfJob).ToList())
        Console.WriteLine($"{job.DateOfJob:d} {job.Description} at {job.Company.Name} by {job.Person.FName} {job.Person.LName}, " +
            $"{job.NoOfHoursWorked} h: {string.Join(", ", job.JobDetails.Select(d => d.Description))}");
}

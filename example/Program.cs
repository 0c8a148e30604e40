/*
 * Seeds one tournament, with a single two-player final and its score, into the PostgreSQL database
 * named by BACKEND_DB. It then reads that tournament back in a second context and prints its tree.
 * The first context creates the schema if needed and inserts the whole object graph in one
 * SaveChanges. The second context loads the graph through Include chains, so the output shows only
 * what the database returned.
 */
using App.Entities;
using Microsoft.EntityFrameworkCore;

// The entities' defaults are local time, which Npgsql refuses for timestamptz without this switch.
AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", true);
// The switch above must already be set when this provider is first used.
var options = new DbContextOptionsBuilder<ApplicationDbContext>()
    .UseNpgsql(Environment.GetEnvironmentVariable("BACKEND_DB")).Options;

// UserIds are made on the client, so the score can carry them as WinnerId and LoserId before
// anything is saved.
var playerOne = new User { UserId = Guid.NewGuid(), UserName = "player.one" };
var playerTwo = new User { UserId = Guid.NewGuid(), UserName = "player.two" };
var tournament = new Tournament
{
    Name = "Winter Open",
    TourKey = "WO-2026",
    AgeGroup = new AgeGroup { AgeName = "U18", Category = new Category { CategoryName = "Juniors" } },
    Grade = new Grade { GradeName = "Grade 1" },
    TournamentDraws = new List<TournamentDraw>
    {
        new TournamentDraw
        {
            Name = "Singles", Kind = "Singles", DrawSize = 2,
            TournamentRounds = new List<TournamentRound>
            {
                new TournamentRound
                {
                    Name = "Final", Index = 1,
                    TournamentUserDraws = new List<TournamentUserDraw>
                    {
                        new TournamentUserDraw
                        {
                            PlayerOne = playerOne, PlayerTwo = playerTwo,
                            TournamentDrawScore = new TournamentDrawScore
                            {
                                WinnerId = playerOne.UserId, LoserId = playerTwo.UserId, Score = "6-4 6-3"
                            }
                        }
                    }
                }
            }
        }
    }
};

using (var db = new ApplicationDbContext(options))
{
    // EnsureCreated builds the schema only when it is absent and keeps existing data.
    db.Database.EnsureCreated();
    // Adding only the root inserts everything reachable from it: age group, category, grade, draw,
    // round, match, score and both users.
    db.Add(tournament);
    db.SaveChanges();
}

using (var db = new ApplicationDbContext(options))
{
    // A fresh context tracks nothing, so only the navigations named in Include are filled. Each of
    // the three chains repeats the path to reach a different leaf of the match. Single looks up
    // the Id that the first save put on the instance.
    var stored = db.Set<Tournament>()
        .Include(t => t.AgeGroup).ThenInclude(a => a.Category)
        .Include(t => t.Grade)
        .Include(t => t.TournamentDraws).ThenInclude(d => d.TournamentRounds).ThenInclude(r => r.TournamentUserDraws).ThenInclude(u => u.PlayerOne)
        .Include(t => t.TournamentDraws).ThenInclude(d => d.TournamentRounds).ThenInclude(r => r.TournamentUserDraws).ThenInclude(u => u.PlayerTwo)
        .Include(t => t.TournamentDraws).ThenInclude(d => d.TournamentRounds).ThenInclude(r => r.TournamentUserDraws).ThenInclude(u => u.TournamentDrawScore)
        .Single(t => t.Id == tournament.Id);
    Console.WriteLine($"Tournament: {stored.Name} ({stored.TourKey}), {stored.AgeGroup.AgeName} in {stored.AgeGroup.Category.CategoryName}, {stored.Grade.GradeName}");
    foreach (var draw in stored.TournamentDraws)
    {
        Console.WriteLine($"  Draw: {draw.Name}, size {draw.DrawSize}");
        foreach (var round in draw.TournamentRounds)
        {
            Console.WriteLine($"    Round {round.Index}: {round.Name}");
            foreach (var userDraw in round.TournamentUserDraws)
            {
                Console.WriteLine($"      Players: {userDraw.PlayerOne.UserName} v {userDraw.PlayerTwo.UserName}");
                Console.WriteLine($"        Score: {userDraw.TournamentDrawScore.Score}");
            }
        }
    }
}

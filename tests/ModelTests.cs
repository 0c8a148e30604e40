/*
 * Integration tests write object graphs of the entity model into a real PostgreSQL database and
 * read them back through fresh contexts. They check keys, foreign keys, navigations, defaults,
 * refusals and column names. DatabaseFixture drops and recreates the database once for the test
 * class, and ModelTests receives it as an xUnit class fixture. All tests therefore share one
 * database, and their rows accumulate. Each test writes through Save, which uses and disposes its
 * own context, then opens another with New so that assertions see stored data rather than tracked
 * objects.
 */
using App.Entities;
using App.Common;
using App.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace App.Entities.Tests
{
    /// <summary>
    /// Creates the schema once on the PostgreSQL server that BACKEND_DB names.
    /// </summary>
    public class DatabaseFixture
    {
        /// <summary>
        /// Built once and reused by every context the tests open.
        /// </summary>
        public DbContextOptions Options { get; }

        /// <summary>
        /// xUnit runs this once per test class, before any test in it.
        /// </summary>
        public DatabaseFixture()
        {
            AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", true);
            // Stops with a message instead of passing a null connection string to Npgsql.
            var connection = Environment.GetEnvironmentVariable("BACKEND_DB")
                ?? throw new InvalidOperationException("BACKEND_DB is not set: run the tests through scripts/with-postgres.sh");
            Options = new DbContextOptionsBuilder<ApplicationDbContext>().UseNpgsql(connection).Options;
            using var db = new ApplicationDbContext(Options);
            // Drops the whole database named in BACKEND_DB and builds the current model, so each
            // run starts empty. Without the delete, EnsureCreated would keep an existing, possibly
            // older schema.
            db.Database.EnsureDeleted();
            db.Database.EnsureCreated();
        }
    }

    public class ModelTests : IClassFixture<DatabaseFixture>
    {
        private readonly DatabaseFixture fixture;

        /// <summary>
        /// xUnit injects the single fixture instance that all tests in this class share.
        /// </summary>
        public ModelTests(DatabaseFixture fixture) => this.fixture = fixture;

        /// <summary>
        /// Each call gives a context with an empty change tracker, so queries read from the
        /// database.
        /// </summary>
        private ApplicationDbContext New() => new ApplicationDbContext(fixture.Options);

        /// <summary>
        /// Everything passed, and everything reachable from it through navigations, is inserted in
        /// one SaveChanges. The context is disposed before returning, so generated keys stay on the
        /// instances but nothing remains tracked.
        /// </summary>
        private void Save(params object[] entities)
        {
            using var db = New();
            db.AddRange(entities);
            db.SaveChanges();
        }

        /// <summary>
        /// The Guid is set here, so tests can use the id in queries and assertions without reading
        /// it back.
        /// </summary>
        private static User NewUser(string name) => new User { UserId = Guid.NewGuid(), UserName = name };

        /// <summary>
        /// Returns the column names of every table with this name in information_schema, across all
        /// schemas.
        /// </summary>
        private List<string> Columns(string table)
        {
            using var db = New();
            // EF Core maps a scalar SqlQuery result from a column named Value, hence the alias.
            // The interpolated table name is sent as a parameter. Because table_name is compared
            // exactly, the argument must match the stored spelling and case.
            return db.Database.SqlQuery<string>($"select column_name as \"Value\" from information_schema.columns where table_name = {table}").ToList();
        }

        [Fact]
        public void Schema_UsesTheMappedNames()
        {
            // Only presence is checked, so extra columns do not fail these assertions.
            var tournament = Columns("tbl_Tournament");
            Assert.Contains("Singles", tournament);
            Assert.Contains("RefereId", tournament);
            var draw = Columns("tbl_TourDraw");
            Assert.Contains("DrawName", draw);
            Assert.Contains("TourId", draw);
            var round = Columns("tbl_Rounds");
            Assert.Contains("RoundName", round);
            Assert.Contains("RoundIndex", round);
            Assert.Contains("Image_Thumb", Columns("tbl_Images"));
            // The join table must have exactly these two columns. Order sorts them, so their
            // position in the table does not matter.
            Assert.Equal(new[] { "NewsCategoriesId", "NewsId" }, Columns("NewsNewsCategory").Order());
        }

        [Fact]
        public void Accounts_ProfileRolesStatusesAndImagesReadBack()
        {
            var coach = NewUser("coach");
            coach.UserProfile = new UserProfile { FirstName = "Coach" };
            var role = new UserRole { RoleName = "Player", RoleIndex = 1 };
            var user = NewUser("player");
            // The Country Id is fixed by hand. Because every test shares one database, it must
            // differ from the ids used elsewhere, such as the 2 in the base-rules test.
            user.UserProfile = new UserProfile { FirstName = "Player", CoachProfile = coach.UserProfile, Country = new Country { Id = 1, Nationality = "Testish" } };
            user.UserInRoles = new List<UserInRole> { new UserInRole { Role = role } };
            user.UsersStatuses = new List<UsersStatuses> { new UsersStatuses { Status = 2, Step = 1 } };
            user.Images = new List<Image> { new Image { FileUrl = "a.png" } };
            Save(coach, user);

            using (var db = New())
            {
                var stored = db.Set<User>()
                    .Include(u => u.UserProfile).ThenInclude(p => p.CoachProfile)
                    .Include(u => u.UserProfile).ThenInclude(p => p.Country)
                    .Include(u => u.UserInRoles).ThenInclude(r => r.Role)
                    .Include(u => u.UsersStatuses)
                    .Include(u => u.Images)
                    .Single(u => u.UserId == user.UserId);
                // The profile's key equals its user's UserId, and CoachId holds the coach user's
                // id.
                Assert.Equal(user.UserId, stored.UserProfile.Id);
                Assert.Equal(coach.UserId, stored.UserProfile.CoachId);
                Assert.Equal("Coach", stored.UserProfile.CoachProfile.FirstName);
                Assert.Equal("Testish", stored.UserProfile.Country.Nationality);
                Assert.Equal("Player", Assert.Single(stored.UserInRoles).Role.RoleName);
                Assert.Equal(2, Assert.Single(stored.UsersStatuses).Status);
                Assert.Equal("a.png", Assert.Single(stored.Images).FileUrl);
            }

            // This pairs the same user and role already linked through UserInRoles, so the
            // database is expected to refuse a second link.
            Assert.Throws<DbUpdateException>(() => Save(new UserInRole { UserId = user.UserId, RoleId = role.Id }));
        }

        [Fact]
        public void Clubs_InstitutionHoldsAddressesPlayersCourtsAndTournaments()
        {
            var clubUser = NewUser("club");
            var player = NewUser("member");
            var club = new InstitutionProfile
            {
                User = clubUser,
                Name = "Club",
                Addresses = new List<Address> { new Address { Title = "Main", AddressType = AddressType.Main }, new Address { Title = "Branch", AddressType = AddressType.Branch } },
                Players = new List<UserProfile> { new UserProfile { User = player, FirstName = "Member" } },
                Tournaments = new List<Tournament> { new Tournament { Name = "Club Cup" } }
            };
            // The court references the club only through InstituteUser. Saving both in one call
            // inserts clubUser once.
            Save(club, new TournamentCourt { Name = "Court 1", InstituteUser = clubUser });

            using var db = New();
            var stored = db.Set<InstitutionProfile>().Include(i => i.Addresses).Include(i => i.Players).Include(i => i.Tournaments)
                .Single(i => i.Id == clubUser.UserId);
            Assert.Equal(2, stored.Addresses.Count);
            Assert.Equal(player.UserId, Assert.Single(stored.Players).Id);
            // The tournament added through Tournaments gets the institution's id in TourPlaceId.
            Assert.Equal(stored.Id, Assert.Single(stored.Tournaments).TourPlaceId);
            Assert.Equal("Court 1", db.Set<TournamentCourt>().Single(c => c.InstituteId == clubUser.UserId).Name);
        }

        [Fact]
        public void Tournaments_LinksReadBackAndLongTourKeyIsRefused()
        {
            var referee = NewUser("referee");
            var category = new TournamentUserInDrawCategory { Name = "Singles" };
            var tournament = new Tournament
            {
                Name = "Open",
                TourKey = "OPEN",
                AgeGroup = new AgeGroup { AgeName = "U14", Category = new Category { CategoryName = "Juniors" } },
                Grade = new Grade { GradeName = "A" },
                Refferee = referee,
                UserInTournament = new List<TournamentUser>
                {
                    new TournamentUser { User = NewUser("entrant1"), UserInDrawCategory = category },
                    new TournamentUser { User = NewUser("entrant2"), UserInDrawCategory = category }
                }
            };
            Save(tournament);

            using (var db = New())
            {
                var stored = db.Set<Tournament>().Include(t => t.AgeGroup).ThenInclude(a => a.Category).Include(t => t.Grade)
                    .Include(t => t.Refferee).Include(t => t.UserInTournament).ThenInclude(e => e.UserInDrawCategory)
                    .Single(t => t.Id == tournament.Id);
                Assert.Equal("Juniors", stored.AgeGroup.Category.CategoryName);
                Assert.Equal("A", stored.Grade.GradeName);
                // ReffereeUserId was filled from the Refferee navigation when the tournament was
                // saved.
                Assert.Equal(referee.UserId, stored.ReffereeUserId);
                Assert.Equal("referee", stored.Refferee.UserName);
                Assert.Equal(2, stored.UserInTournament.Count);
                // Both entries point at one category instance, which is inserted only once.
                Assert.All(stored.UserInTournament, e => Assert.Equal("Singles", e.UserInDrawCategory.Name));
            }

            // A TourKey of 11 characters is expected to make the save throw.
            Assert.Throws<DbUpdateException>(() => Save(new Tournament { TourKey = "ELEVENCHARS" }));
        }

        [Fact]
        public void Draws_RoundsUserDrawsScoresPointsAndGroupsReadBack()
        {
            // The order here matches the later comparison with PlayerId, PlayerTwoId, FriendId and
            // FriendTwoId.
            var players = new[] { NewUser("p1"), NewUser("p2"), NewUser("f1"), NewUser("f2") };
            var final = new TournamentRound
            {
                Name = "Final",
                Index = 2,
                TournamentUserDraws = new List<TournamentUserDraw>
                {
                    new TournamentUserDraw
                    {
                        PlayerOne = players[0], PlayerTwo = players[1], Friend = players[2], FriendTwo = players[3],
                        TournamentDrawScore = new TournamentDrawScore { Score = "6-1 6-2", WinnerId = players[0].UserId }
                    }
                },
                TournamentPoints = new List<TournamentPoint> { new TournamentPoint { Player = players[0], Points = 100 } }
            };
            // The semi round has Index 1 and the final has Index 2. The query below picks the
            // final by Index, because the order of a loaded collection is not guaranteed.
            var draw = new TournamentDraw { Name = "Doubles", TournamentRounds = new List<TournamentRound> { new TournamentRound { Name = "Semi", Index = 1 }, final } };
            // The group reaches the draw through TourDraw. Passing the draw in the same call still
            // inserts it only once.
            Save(draw, new TournamentSequenceGroup { TourDraw = draw, GroupName = "A", Size = 4 });

            using var db = New();
            var stored = db.Set<TournamentDraw>().Include(d => d.TournamentRounds).ThenInclude(r => r.TournamentPoints)
                .Include(d => d.TournamentRounds).ThenInclude(r => r.TournamentUserDraws).ThenInclude(u => u.TournamentDrawScore)
                .Single(d => d.Id == draw.Id);
            Assert.Equal(2, stored.TournamentRounds.Count);
            var round = stored.TournamentRounds.Single(r => r.Index == 2);
            var line = Assert.Single(round.TournamentUserDraws);
            // Cast<Guid> unboxes the nullable ids and would throw if any came back null.
            Assert.Equal(players.Select(p => p.UserId), new[] { line.PlayerId, line.PlayerTwoId, line.FriendId, line.FriendTwoId }.Cast<Guid>());
            // ScoreId is the foreign key filled from the TournamentDrawScore navigation.
            Assert.Equal(line.ScoreId, line.TournamentDrawScore.Id);
            Assert.Equal("6-1 6-2", line.TournamentDrawScore.Score);
            Assert.Equal(100, Assert.Single(round.TournamentPoints).Points);
            Assert.Equal("A", db.Set<TournamentSequenceGroup>().Single(g => g.TourDrawId == draw.Id).GroupName);
        }

        [Fact]
        public void OrderOfPlay_CourtsDatesPlaysAndCellsReadBack()
        {
            var one = NewUser("op1");
            var two = NewUser("op2");
            // One court instance serves the order-of-play link, the table, the date-court and the
            // cell. Only one court row is inserted, so court.Id holds in every assertion.
            var court = new TournamentCourt { Name = "Centre" };
            var orderOfPlay = new TournamentOrderOfPlay
            {
                Tournament = new Tournament { Name = "OP Cup" },
                OPCourts = new List<TournamentOrderOfPlayCourt> { new TournamentOrderOfPlayCourt { Court = court } }
            };
            var date = new TournamentOrderOfPlayDate
            {
                Date = new DateTime(2026, 12, 14),
                OrderOfPlayTables = new List<TournamentOrderOfPlayTable> { new TournamentOrderOfPlayTable { RowIndex = 1, Courts = new List<TournamentCourt> { court } } }
            };
            var userDraw = new TournamentUserDraw { PlayerOne = one, PlayerTwo = two };
            var group = new TournamentSequenceGroup { TourDraw = new TournamentDraw { Name = "Main" }, GroupName = "B" };
            var dateCourt = new TournamentOrderOfPlayDateCourt
            {
                OrderOfPlay = orderOfPlay,
                OPDates = date,
                Court = court,
                OPPlays = new List<TournamentOrderOfPlayPlay>
                {
                    new TournamentOrderOfPlayPlay { Player1 = one, Player2 = two, UserDraw = userDraw, SequenceGroup = group, Time = new TimeSpan(10, 30, 0) }
                }
            };
            var cell = new TournamentOrderOfPlayCell { Round = new TournamentRound { Name = "R1" }, Court = court, Player_One = one, Player_Two = two, Time = new TimeSpan(12, 0, 0) };
            // Only dateCourt and cell are passed. The order of play, its tournament, the date, the
            // match and the group are inserted because they are reachable from these two.
            Save(dateCourt, cell);

            using var db = New();
            var storedOp = db.Set<TournamentOrderOfPlay>().Include(o => o.OPCourts).ThenInclude(c => c.Court).Single(o => o.Id == orderOfPlay.Id);
            Assert.Equal("Centre", Assert.Single(storedOp.OPCourts).Court.Name);
            var storedDate = db.Set<TournamentOrderOfPlayDate>().Include(d => d.OrderOfPlayTables).ThenInclude(t => t.Courts).Single(d => d.Id == date.Id);
            Assert.Equal(court.Id, Assert.Single(Assert.Single(storedDate.OrderOfPlayTables).Courts).Id);
            var play = db.Set<TournamentOrderOfPlayPlay>().Include(p => p.DateCourt).Single(p => p.OPDateCourtPlayId == dateCourt.Id);
            // .Value throws on a null foreign key, so this tuple check also proves that each key
            // was set.
            Assert.Equal((one.UserId, two.UserId, userDraw.Id, group.Id), (play.Player1Id.Value, play.Player2Id.Value, play.UserDrawId.Value, play.SequenceGroupId.Value));
            Assert.Equal(new TimeSpan(10, 30, 0), play.Time);
            // The date-court's three foreign keys point at the date, court and order of play
            // created above.
            Assert.Equal((date.Id, court.Id, orderOfPlay.Id), (play.DateCourt.DateId, play.DateCourt.CourtId, play.DateCourt.OPId));
            var storedCell = db.Set<TournamentOrderOfPlayCell>().Include(c => c.Round).Single(c => c.Id == cell.Id);
            // Playerone and Playertwo hold the ids of the users set through Player_One and
            // Player_Two.
            Assert.Equal(("R1", court.Id, one.UserId, two.UserId), (storedCell.Round.Name, storedCell.CourtId.Value, storedCell.Playerone.Value, storedCell.Playertwo.Value));
            Assert.Equal(new TimeSpan(12, 0, 0), storedCell.Time);
        }

        [Fact]
        public void Content_NewsGalleriesSponsorsAdvertisementsAndRulesReadBack()
        {
            var news = new News
            {
                Title = "Draw made",
                Image = new Image { FileUrl = "news.png" },
                NewsCategories = new List<NewsCategory> { new NewsCategory { Name = "Events" }, new NewsCategory { Name = "Juniors" } }
            };
            var gallery = new Gallery { Title = "Finals", GalleryImages = new List<GalleryImage> { new GalleryImage { FileUrl = "1.jpg" }, new GalleryImage { FileUrl = "2.jpg" } } };
            var sponsor = new Sponsor { Title = "Balls Inc", SponsorType = GlobalEnums.SponsorType.Partner };
            var advert = new Advertisments { Position = AdvertismentPosition.larg1, Link = "https://example.org" };
            var rules = new Rules { Title = "Code of conduct", FileTitle1 = "Code", FileUrl1 = "code.pdf" };
            Save(news, gallery, sponsor, advert, rules);

            using var db = New();
            var storedNews = db.Set<News>().Include(n => n.NewsCategories).Include(n => n.Image).Single(n => n.Id == news.Id);
            // Order sorts the names, since loading through the join does not fix their order.
            Assert.Equal(new[] { "Events", "Juniors" }, storedNews.NewsCategories.Select(c => c.Name).Order());
            Assert.Equal("news.png", storedNews.Image.FileUrl);
            Assert.Equal(2, db.Set<Gallery>().Include(g => g.GalleryImages).Single(g => g.Id == gallery.Id).GalleryImages.Count);
            // The stored enum reads back as Partner, whose value is 1.
            Assert.Equal(GlobalEnums.SponsorType.Partner, db.Set<Sponsor>().Single(s => s.Id == sponsor.Id).SponsorType);
            Assert.Equal(AdvertismentPosition.larg1, db.Set<Advertisments>().Single(a => a.Id == advert.Id).Position);
            Assert.Equal("code.pdf", db.Set<Rules>().Single(r => r.Id == rules.Id).FileUrl1);
        }

        [Fact]
        public void Rankings_ReadBackThroughPlayerAndAgeGroup()
        {
            var player = NewUser("ranked");
            var ageGroup = new AgeGroup { AgeName = "U16" };
            // Both rankings share one player and one age group, so each side's collection must
            // hold both rows.
            Save(new Ranking { Player = player, AgeGroup = ageGroup, Rank = 3, Point = 150 }, new Ranking { Player = player, AgeGroup = ageGroup, Rank = 2, Point = 210 });

            using var db = New();
            var storedPlayer = db.Set<User>().Include(u => u.Rankings).Single(u => u.UserId == player.UserId);
            // Ranks are sorted before comparing, because collection order is not fixed; points are
            // sorted the same way below.
            Assert.Equal(new[] { 2, 3 }, storedPlayer.Rankings.Select(r => r.Rank).Order());
            var storedGroup = db.Set<AgeGroup>().Include(a => a.Rankings).Single(a => a.Id == ageGroup.Id);
            Assert.Equal(new[] { 150, 210 }, storedGroup.Rankings.Select(r => r.Point).Order());
        }

        [Fact]
        public void BaseRules_DefaultsReadBackAndCountryIdsCollide()
        {
            var category = new Category { CategoryName = "Seniors" };
            Save(category);
            using (var db = New())
            {
                var stored = db.Set<Category>().Single(c => c.Id == category.Id);
                // None of these fields is set above, so they come from defaults: IsDelete false,
                // CreatedDate not null, Order 0.
                Assert.False(stored.IsDelete);
                Assert.NotNull(stored.CreatedDate);
                Assert.Equal(0, stored.Order);
            }

            // The Id is set by hand to 2, so the second insert with the same Id is expected to
            // fail.
            Save(new Country { Id = 2, Nationality = "First" });
            Assert.Throws<DbUpdateException>(() => Save(new Country { Id = 2, Nationality = "Second" }));
        }
    }
}

/*
 * Keeps people in an in-memory dictionary seeded with two entries and offers lookups, deletion and
 * insert-or-replace over it. All methods have async signatures but complete synchronously.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;

namespace BrivoVex.Core.Implementations
{
    public class PersonService : IPersonService
    {
        /// <summary>
        /// The dictionary is static, so every instance shares and changes the same data, and
        /// changes last only as long as the process.
        /// </summary>
        private static readonly Dictionary<long, Person> _people = new Dictionary<long, Person>
        {
            {
                100, new Person
                {
                    Id=100,
                    FirstName = @"Ned",
                    LastName = @"Flanders",
                    Address = new Address
                    {
                        State = "MO",
                        Street = "123 street"
                    }
                }
            },
            {
                101, new Person
                {
                    Id = 101,
                    FirstName = "Homer",
                    LastName = "Simpson",
                    Address = new Address
                    {
                        State = "MO",
                        Street = "567 street"
                    }
                }
            }
        };
        
        
        public Task<IEnumerable<Person>> GetAllAsync()
        {
            return Task.FromResult(_people.Select(x => x.Value).AsEnumerable());
        }

        public Task<Person> GetByIdAsync(long id)
        {
            // An unknown id throws KeyNotFoundException from the dictionary indexer.
            return Task.FromResult(_people[id]);
        }

        public Task DeleteAsync(long id)
        {
            // Removing an absent id does nothing.
            _people.Remove(id);
            return Task.CompletedTask;

        }

        public Task<Person> MergeAsync(Person person, CancellationToken token)
        {
            // A non-positive id means a new person, who gets the highest key plus one: 102 with
            // the seed keys 100 and 101, or 1 when the dictionary is empty, since DefaultIfEmpty
            // supplies 0. A positive id adds or replaces the entry under that key.
            if (person.Id <= 0) 
            {
                person.Id = _people.Keys.DefaultIfEmpty().Max() + 1;
                _people.Add(person.Id, person);
            }
            else
            {
                _people[person.Id] = person;
            }

            return Task.FromResult(person);
        }
    }
}

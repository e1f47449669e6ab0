/*
 * Gathers one period's game results and the set of players in it; results and participants are
 * kept apart until GetParticipants folds every result's winner and loser into the set, which a
 * HashSet keeps free of duplicates.
 */
using System.Collections.Generic;

namespace Glicko2
{
    public class RatingPeriodResults
    {
        private readonly List<Result> _results = new List<Result>();
        private readonly HashSet<Rating> _participants = new HashSet<Rating>();

        public RatingPeriodResults()
        {
            
        }

        /// <summary>
        /// The caller's set is kept as the live store, not copied, so later AddParticipant or
        /// GetParticipants calls also change the caller's set.
        /// </summary>
        public RatingPeriodResults(HashSet<Rating> participants)
        {
            _participants = participants;
        }

        public void AddResult(Rating winner, Rating loser)
        {
            var result = new Result(winner, loser);
            _results.Add(result);
        }

        public void AddDraw(Rating player1, Rating player2)
        {
            var result = new Result(player1, player2, draw: true);
            _results.Add(result);
        }

        public IList<Result> GetResults(Rating player)
        {
            var results = new List<Result>();
            foreach(var result in _results)
            {
                if(result.Participated(player))
                {
                    results.Add(result);
                }
            }

            return results;
        }

        /// <summary>
        /// Each call adds both sides of every stored result to the participant set before returning
        /// it.
        /// </summary>
        public IEnumerable<Rating> GetParticipants()
        {
            foreach(var result in _results)
            {
                _participants.Add(result.GetWinner());
                _participants.Add(result.GetLoser());
            }

            return _participants;
        }

        public void AddParticipant(Rating rating)
        {
            _participants.Add(rating);
        }

        /// <summary>
        /// Only results are cleared; participants stay for the next period.
        /// </summary>
        public void Clear()
        {
            _results.Clear();
        }
    }
}

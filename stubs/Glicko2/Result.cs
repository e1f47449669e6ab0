// Stand-in replacement for the Glicko-2 rating library (its Result), written from the project's calls.
namespace Glicko2
{
    /// <summary>One game between two players: a win for the first, or a draw.</summary>
    public class Result
    {
        private readonly Rating _winner;
        private readonly Rating _loser;
        private readonly bool _draw;

        public Result(Rating winner, Rating loser, bool draw = false)
        {
            _winner = winner;
            _loser = loser;
            _draw = draw;
        }

        public bool Participated(Rating player)
        {
            return player == _winner || player == _loser;
        }

        public Rating GetWinner()
        {
            return _winner;
        }

        public Rating GetLoser()
        {
            return _loser;
        }

        /// <summary>1 for a win, 0 for a loss, 0.5 for a draw, seen from the given player.</summary>
        public double GetScore(Rating player)
        {
            if (_draw)
            {
                return 0.5;
            }
            return player == _winner ? 1.0 : 0.0;
        }

        public Rating GetOpponent(Rating player)
        {
            return player == _winner ? _loser : _winner;
        }
    }
}

// Stand-in replacement for the Glicko-2 rating library (its Rating), written from the project's calls
// and from Glickman's published description of the Glicko-2 system.
namespace Glicko2
{
    /// <summary>
    /// A player's rating, rating deviation and volatility on the Glicko scale (1500, 350, ...).
    /// Compared by reference, so one Rating is one player in a period.
    /// </summary>
    public class Rating
    {
        private double _rating;
        private double _ratingDeviation;
        private double _volatility;

        public Rating(RatingCalculator calculator)
            : this(calculator, RatingCalculator.DefaultRating, RatingCalculator.DefaultDeviation, calculator.DefaultVolatility)
        {
        }

        public Rating(RatingCalculator calculator, double rating, double ratingDeviation, double volatility)
        {
            _rating = rating;
            _ratingDeviation = ratingDeviation;
            _volatility = volatility;
        }

        public double GetRating()
        {
            return _rating;
        }

        public double GetRatingDeviation()
        {
            return _ratingDeviation;
        }

        public double GetVolatility()
        {
            return _volatility;
        }

        internal void Set(double rating, double ratingDeviation, double volatility)
        {
            _rating = rating;
            _ratingDeviation = ratingDeviation;
            _volatility = volatility;
        }
    }
}

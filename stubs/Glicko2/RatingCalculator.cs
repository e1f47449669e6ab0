// Stand-in replacement for the Glicko-2 rating library (its RatingCalculator), written from the
// project's calls and from Glickman's published description of the Glicko-2 system.
using System;
using System.Collections.Generic;

namespace Glicko2
{
    /// <summary>
    /// Updates every rating of a rating period at once, by the steps of the Glicko-2 system.
    /// </summary>
    public class RatingCalculator
    {
        internal const double DefaultRating = 1500.0;
        internal const double DefaultDeviation = 350.0;
        private const double Scale = 173.7178;
        private const double ConvergenceTolerance = 0.000001;

        internal readonly double DefaultVolatility;
        private readonly double _tau;

        public RatingCalculator()
            : this(0.06, 0.5)
        {
        }

        public RatingCalculator(double defaultVolatility, double tau)
        {
            DefaultVolatility = defaultVolatility;
            _tau = tau;
        }

        /// <summary>
        /// New values are worked out for every participant from the old ones, then all are set.
        /// </summary>
        public void UpdateRatings(RatingPeriodResults results)
        {
            var updated = new List<KeyValuePair<Rating, double[]>>();
            foreach (var player in results.GetParticipants())
            {
                updated.Add(new KeyValuePair<Rating, double[]>(player, Calculate(player, results.GetResults(player))));
            }
            foreach (var entry in updated)
            {
                entry.Key.Set(entry.Value[0], entry.Value[1], entry.Value[2]);
            }
        }

        private double[] Calculate(Rating player, IList<Result> results)
        {
            // Step 2: onto the Glicko-2 scale.
            double mu = (player.GetRating() - DefaultRating) / Scale;
            double phi = player.GetRatingDeviation() / Scale;
            double sigma = player.GetVolatility();

            if (results.Count == 0)
            {
                // A player without games keeps rating and volatility; only the deviation grows.
                double phiStar = Math.Sqrt(phi * phi + sigma * sigma);
                return new[] { player.GetRating(), phiStar * Scale, sigma };
            }

            // Steps 3 and 4: estimated variance v and improvement delta.
            double vInverse = 0.0;
            double scoreSum = 0.0;
            foreach (var result in results)
            {
                Rating opponent = result.GetOpponent(player);
                double muJ = (opponent.GetRating() - DefaultRating) / Scale;
                double g = G(opponent.GetRatingDeviation() / Scale);
                double e = E(mu, muJ, g);
                vInverse += g * g * e * (1.0 - e);
                scoreSum += g * (result.GetScore(player) - e);
            }
            double v = 1.0 / vInverse;
            double delta = v * scoreSum;

            // Step 5: new volatility, then steps 6 to 8.
            double newSigma = NewVolatility(phi, sigma, v, delta);
            double phiPre = Math.Sqrt(phi * phi + newSigma * newSigma);
            double newPhi = 1.0 / Math.Sqrt(1.0 / (phiPre * phiPre) + 1.0 / v);
            double newMu = mu + newPhi * newPhi * scoreSum;

            return new[] { Scale * newMu + DefaultRating, Scale * newPhi, newSigma };
        }

        private static double G(double phi)
        {
            return 1.0 / Math.Sqrt(1.0 + 3.0 * phi * phi / (Math.PI * Math.PI));
        }

        private static double E(double mu, double muJ, double g)
        {
            return 1.0 / (1.0 + Math.Exp(-g * (mu - muJ)));
        }

        /// <summary>The volatility iteration, solved with the Illinois algorithm.</summary>
        private double NewVolatility(double phi, double sigma, double v, double delta)
        {
            double a = Math.Log(sigma * sigma);
            double tau2 = _tau * _tau;
            Func<double, double> f = x =>
            {
                double ex = Math.Exp(x);
                double d = phi * phi + v + ex;
                return ex * (delta * delta - phi * phi - v - ex) / (2.0 * d * d) - (x - a) / tau2;
            };

            double A = a;
            double B;
            if (delta * delta > phi * phi + v)
            {
                B = Math.Log(delta * delta - phi * phi - v);
            }
            else
            {
                int k = 1;
                while (f(a - k * _tau) < 0)
                {
                    k++;
                }
                B = a - k * _tau;
            }

            double fA = f(A);
            double fB = f(B);
            while (Math.Abs(B - A) > ConvergenceTolerance)
            {
                double C = A + (A - B) * fA / (fB - fA);
                double fC = f(C);
                if (fC * fB <= 0)
                {
                    A = B;
                    fA = fB;
                }
                else
                {
                    fA = fA / 2.0;
                }
                B = C;
                fB = fC;
            }
            return Math.Exp(A / 2.0);
        }
    }
}

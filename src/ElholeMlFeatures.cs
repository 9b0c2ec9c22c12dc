/*
 * Carries the fifteen double inputs for the ML model's Predict call: eight weighted analyzer
 * scores plus RSI, CCI, OBV slope, MACD histogram, ATR, risk/reward and SR influence at the
 * breakout bar.
 */
using System.Text.Json;

namespace DrareMex
{
    public class ElholeMlFeatures { public double HoleStrength { get; set; } public double BoxStrength { get; set; } public double BreakoutStrength { get; set; } public double RetestScore { get; set; } public double RegimeScore { get; set; } public double SrReactionScore { get; set; } public double FailurePatternScore { get; set; } public double LiquiditySweepScore { get; set; } public double Rsi { get; set; } public double Cci { get; set; } public double ObvSlope { get; set; } public double MacdHist { get; set; } public double Atr { get; set; } public double RiskReward { get; set; } public double SrInfluence { get; set; } }
}

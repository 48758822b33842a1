/*
 * Converts between temperature and radiance at the single wavelength LAMBDA with Planck's formula
 * C1 / (λ^5 (exp(C2 / (λT)) - 1)), weighting the target term by emissivity and adding an ambient
 * term weighted by (1 - emissivity). Changing the temperature spinner refreshes lblRadiance,
 * changing the radiance spinner refreshes lblTemperature, and changing ambient or emissivity
 * refreshes both. The two buttons copy a computed label into the other calculator's spinner, so
 * each direction can be checked against the other. Exceptions from either calculation go to
 * pException.ProcessException.
 */
using System;
using System.Windows.Forms;

namespace Ixromex.nvPlanck
{
    partial class vPlanck : Form
    {
        const double C1 = 1.1911e8;
        const double C2 = 14388;
        const double LAMBDA = 10;

        public vPlanck()
        {
            InitializeComponent();
            this.Text = "Planck";
            this.ShowInTaskbar = false;
        }

        private void vPlanck_Load(object sender, EventArgs e)
        {
            this.KeyPreview = true;

            initControls();
            setFormSizeAndLocation();
        }

        private void initControls()
        {
            // Each assignment raises its ValueChanged handler, so both labels are filled at load;
            // the last one moves emissivity from the designer's 0.1 to 1, so the final results use
            // emissivity 1.
            nudTempC.Value = 25;
            nudAmbC.Value = 22;
            nudEmiss.Value = 1;
        }

        private void setFormSizeAndLocation()
        {
        }

        private void nudTempC_ValueChanged(object sender, EventArgs e)
        {
            calcRadiance(Convert.ToDouble(nudTempC.Value),
                         Convert.ToDouble(nudAmbC.Value),
                         Convert.ToDouble(nudEmiss.Value));
        }

        private void nudAmbC_ValueChanged(object sender, EventArgs e)
        {
            calcRadiance(Convert.ToDouble(nudTempC.Value),
                        Convert.ToDouble(nudAmbC.Value),
                        Convert.ToDouble(nudEmiss.Value));
            calcTemperature(Convert.ToDouble(nudRadiance.Value),
                        Convert.ToDouble(nudAmbC.Value),
                        Convert.ToDouble(nudEmiss.Value));
        }

        private void nudEmiss_ValueChanged(object sender, EventArgs e)
        {
            calcRadiance(Convert.ToDouble(nudTempC.Value),
                        Convert.ToDouble(nudAmbC.Value),
                        Convert.ToDouble(nudEmiss.Value));
            calcTemperature(Convert.ToDouble(nudRadiance.Value),
                        Convert.ToDouble(nudAmbC.Value),
                        Convert.ToDouble(nudEmiss.Value));
        }

        private void calcRadiance(double tempC_, double ambC_, double emiss_)
        {
            double t1 = 0;
            double bot1 = 0;
            double bot2 = 0;
            double a1 = 0;

            double t2 = 0;
            double b1 = 0;
            double b2 = 0;
            double a2 = 0;

            double Rad1 = 0;
            double Rad2 = 0;
            double Rad = 0;

            try
            {
                // Converts Celsius to the absolute scale the exponent needs; for example, 25 °C
                // gives t1 = 298.16 and bot1 = 14388 / 2981.6 ≈ 4.826.
                t1 = tempC_ + 273.16;
                bot1 = C2 / (LAMBDA * t1);
                bot2 = Math.Pow(LAMBDA, 5) * (Math.Exp(bot1) - 1);
                a1 = (emiss_) * C1 / bot2;

                t2 = ambC_ + 273.16;
                b1 = C2 / (LAMBDA * t2);
                b2 = Math.Pow(LAMBDA, 5) * (Math.Exp(b1) - 1);
                // The ambient share falls to zero at emissivity 1, leaving only the target's own
                // emission.
                a2 = (1 - emiss_) * C1 / b2;

                Rad1 = a1;
                Rad2 = a2;
                Rad = Rad1 + Rad2;

                // Four decimals match nudRadiance's DecimalPlaces, so btnGetRadiance can copy this
                // text without losing digits.
                lblRadiance.Text = Rad.ToString("0.0000");
            }
            catch (Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }

        private void btnGetTemp_Click(object sender, EventArgs e)
        {
            // The text is applied only when it parses as a decimal within the control's range.
            decimal t;
            if (decimal.TryParse(lblTemperature.Text, out t) && t >= nudTempC.Minimum && t <= nudTempC.Maximum)
                nudTempC.Value = t;
        }

        private void nudRadiance_ValueChanged(object sender, EventArgs e)
        {
            calcTemperature(Convert.ToDouble(nudRadiance.Value),
                        Convert.ToDouble(nudAmbC.Value),
                        Convert.ToDouble(nudEmiss.Value));
        }

        private void calcTemperature(double radiance_, double ambC_, double emiss_)
        {
            double t2 = 0;
            double b1 = 0;
            double b2 = 0;
            double a2 = 0;

            double R1 = 0;
            double R2 = 0;
            double R3 = 0;

            double B1 = 0;
            double B2 = 0;
            double T = 0;

            try
            {
                t2 = ambC_ + 273.16;
                b1 = C2 / (LAMBDA * t2);
                b2 = Math.Pow(LAMBDA, 5) * (Math.Exp(b1) - 1);
                a2 = (1 - emiss_) * C1 / b2;

                // Inverts calcRadiance: remove the ambient share, divide by emissivity to recover
                // the black-body value, then solve Planck's formula for T.
                R1 = (radiance_ - a2);
                // nudEmiss has a designer minimum of 0.001, so this divisor is never zero.
                R2 = R1 / (emiss_);
                R3 = R2 * Math.Pow(LAMBDA, 5);

                // Rearranging R = C1 / (λ^5 (exp(C2 / (λT)) - 1)) gives exp(C2 / (λT)) = C1 / (λ^5
                // R) + 1, which is B1.
                B1 = C1 / R3 + 1;
                B2 = LAMBDA * Math.Log(B1);

                // Taking the log of B1 and dividing C2 by λ ln(B1) gives the absolute temperature;
                // subtracting the same 273.16 offset returns Celsius.
                T = (C2 / B2) - 273.16;

                lblTemperature.Text = T.ToString("0.000");
            }
            catch (Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }

        private void btnGetRadiance_Click(object sender, EventArgs e)
        {
            nudRadiance.Value = Convert.ToDecimal(lblRadiance.Text);
        }
    }
}

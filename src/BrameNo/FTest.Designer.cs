namespace BrameNo
{
    partial class FTest
    {
        /// <summary>
        /// Reikalingas dizainerio kintamasis.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Išvalyti visus naudojamus išteklius.
        /// </summary>
        /// <param name="disposing">tiesa, jeigu valdomi išteklius reikia išvalyti; kitu atveju – netiesa.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Dizainerio palaikymui būtinas metodas – neredaguokite šio metodo
        /// turinio kodo rengykle.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Name = "FTest";
            this.Text = "FTest";
            this.ResumeLayout(false);
        }

        #endregion
    }
}



namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// Payline shapes and count come from the base class; only the colors differ here.
    /// </summary>
    public class RubyStarHDPaylineConfiguration: PaylineConfiguration_80_Lines_Blade_6x4
    {
        /// <summary>
        /// Empty body; any construction work is left to the base constructor.
        /// </summary>
        public RubyStarHDPaylineConfiguration()
        {

        }

		/// <summary>
		/// Assigns a new array on each call instead of editing an existing one, so any colors the
		/// base class set are discarded.
		/// </summary>
		protected override void SetPaylineColors()
		{
			// Holds 80 entries, each with 1 as its fourth component. The first component is 0 for
			// entries 1 to 27, the third is 1 for entries 1 to 15, and the middle one is 0 from
			// entry 67 to the end. An entry is identified only by its position, so inserting or
			// removing one shifts every later color by one index.
			paylineColors = new PhantomColor[]
			{ 
				new PhantomColor(0.0f,0.094117649f,1f,1f), 
				new PhantomColor(0.0f,0.14117648f,1f,1f),
                new PhantomColor(0.0f,0.17254902f,1f,1f), 
				new PhantomColor(0.0f, 0.28627452f,1, 1),
                new PhantomColor(0.0f, 0.33333334f, 1f, 1f), 
				new PhantomColor(0.0f, 0.3647059f, 1f, 1f),
                new PhantomColor(0.0f, 0.4117647f, 1f, 1f),  
				new PhantomColor(0.0f, 0.50980395f, 1f, 1f),
                new PhantomColor(0.0f, 0.5568628f, 1f, 1f),  
				new PhantomColor(0.0f , 0.6039216f, 1f, 1f),
				new PhantomColor(0.0f , 0.6509804f, 1f, 1f),
                new PhantomColor(0.0f, 0.69803923f, 1f, 1f), 
				new PhantomColor(0.0f, 0.78039217f,1f, 1f),
				new PhantomColor(0.0f, 0.84313726f, 1f, 1f), 
				new PhantomColor(0.0f, 0.8901961f, 1f, 1f),
                new PhantomColor(0.0f, 0.90588236f, 0.9372549f, 1f), 
				new PhantomColor(0.0f, 0.90588236f, 0.90588236f, 1f),
                new PhantomColor(0.0f, 0.90588236f, 0.8392157f, 1f), 
				new PhantomColor(0.0f, 0.90588236f, 0.7764706f, 1f),
                new PhantomColor(0.0f, 0.9372549f, 0.7411765f, 1f),  
				new PhantomColor(0.0f, 0.9372549f, 0.70980394f, 1f),
                new PhantomColor(0.0f, 0.9372549f, 0.64705884f, 1f), 
				new PhantomColor(0.0f, 0.9529412f, 0.54901963f, 1f),
                new PhantomColor(0.0f, 0.96862745f, 0.5176471f, 1f), 
				new PhantomColor(0.0f, 0.9843137f, 0.41960785f, 1f),
                                new PhantomColor(0.0f, 0.9843137f, 0.3529412f, 1f),  
				new PhantomColor(0.0f, 1f, 0.32156864f, 1f),
                                new PhantomColor(0.03137255f, 1f, 0.2901961f, 1f),   
				new PhantomColor(0.0627451f, 1f, 0.25882354f, 1f),
                                new PhantomColor(0.25882354f, 0.96862745f, 0.22352941f, 1f), 
				new PhantomColor(0.32156864f, 0.96862745f, 0.19215687f, 1f),
                                new PhantomColor(0.3529412f, 0.9529412f, 0.16078432f, 1f),   
				new PhantomColor(0.41960785f, 0.9529412f, 0.16078432f, 1f),
				new PhantomColor(0.70980394f, 0.9529412f, 0.16078432f, 1f),
                                new PhantomColor(0.6117647f, 0.9372549f, 0.12941177f, 1f),   
				new PhantomColor(0.64705884f, 0.9372549f, 0.09411765f, 1f),
                                new PhantomColor(0.70980394f, 0.92156863f, 0.09411765f, 1f), 
				new PhantomColor(0.7764706f, 0.92156863f, 0.0627451f, 1f),
                                new PhantomColor(0.8392157f, 0.92156863f, 0.0627451f, 1f),   
				new PhantomColor(0.9372549f, 0.90588236f,0.03137255f, 1f),
				new PhantomColor(1f, 0.90588236f, 0f, 1f),
				new PhantomColor(1f, 0.8745098f, 0f, 1f),
				new PhantomColor(1f, 0.84313726f,0.03137255f, 1f),
				new PhantomColor(1f, 0.8117647f,0.03137255f, 1f),
                                new PhantomColor(1f, 0.78039217f, 0.03137255f, 1f), 
				new PhantomColor(1f, 0.7647059f, 0.03137255f, 1f),
                                new PhantomColor(1f, 0.7294118f, 0.03137255f, 1f),   
				new PhantomColor(1f, 0.68235296f, 0f, 1f),
                                new PhantomColor(1f, 0.6509804f, 0f, 1f),            
				new PhantomColor(1f, 0.63529414f, 0f, 1f),
                                new PhantomColor(1f, 0.5882353f, 0f, 1f),            
				new PhantomColor(1f, 0.5411765f, 0f, 1f),
                                new PhantomColor(1f, 0.50980395f, 0f, 1f),           
				new PhantomColor(1f, 0.4745098f, 0f, 1f),  
                                new PhantomColor(1f, 0.45882353f, 0f, 1f),           
				new PhantomColor(1f, 0.44313726f, 0f, 1f),
                                new PhantomColor(1f, 0.39607844f, 0.03137255f, 1f),  
				new PhantomColor(1f, 0.3647059f, 0.03137255f, 1f),
                                new PhantomColor(1f, 0.34901962f, 0.0627451f, 1f),   
				new PhantomColor(1f, 0.31764707f, 0.09411765f, 1f),
                                new PhantomColor(1f, 0.23529412f, 0.09411765f, 1f),  
				new PhantomColor(1f, 0.20392157f, 0.12941177f, 1f),
                                new PhantomColor(1f, 0.17254902f, 0.16078432f, 1f),  
				new PhantomColor(1f, 0.14117648f, 0.19215687f, 1f),
                                new PhantomColor(1f, 0.10980392f, 0.22352941f, 1f),  
				new PhantomColor(1f, 0.03137255f, 0.25882354f, 1f),
                                new PhantomColor(1f, 0f, 0.25882354f, 1f),           
				new PhantomColor(0.96862745f, 0f, 0.2901961f, 1f),
                                new PhantomColor(0.90588236f, 0f, 0.3529412f, 1f),   
				new PhantomColor(0.87058824f, 0f, 0.41960785f, 1f),
                                new PhantomColor(0.8392157f, 0f, 0.4509804f, 1f),    
				new PhantomColor(0.7764706f, 0f, 0.5176471f, 1f),
                                new PhantomColor(0.7411765f, 0f, 0.54901963f, 1f),   
				new PhantomColor(0.70980394f, 0f, 0.6117647f, 1f),
                                new PhantomColor(0.64705884f, 0f, 0.6784314f, 1f),   
				new PhantomColor(0.6117647f, 0f, 0.7411765f, 1f),
                                new PhantomColor(0.6117647f, 0f, 0.7764706f, 1f),    
				new PhantomColor(0.54901963f, 0f, 0.80784315f, 1f),
                                new PhantomColor(0.5176471f, 0f, 0.8392157f, 1f),    
				new PhantomColor(0.4509804f, 0f, 0.90588236f, 1f)
			};
		}
    }
}

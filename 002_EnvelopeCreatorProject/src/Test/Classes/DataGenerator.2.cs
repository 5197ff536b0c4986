using EnvelopeCreatorProject.DocusignAPI;
using EnvelopeCreatorProject.Models;
using EnvelopeCreatorProject.Models.Signers;

namespace EnvelopeCreatorProject.Test.Classes
{
    partial class DataGenerator
    {
        /// <summary>
        /// Empty on purpose; the partial class's other parts hold the generated data.
        /// </summary>
        public DataGenerator()
        {
            
        } 
    }
}

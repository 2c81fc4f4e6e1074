/*
 * Contract for listing the known keyword activation models, checking whether a model is valid,
 * comparing two models, and mapping a model GUID to an event name. In
 * KeywordActivationModelHelper, every named property returns a new model object on each read.
 */
using System.Collections.Generic;
using MvaAppApiShared.Settings;

namespace MvaAppApiShared.Services
{
    public interface IKeywordActivationModelHelper
    {
        IEnumerable<KeywordActivationModel> CortanaKeywordActivationModels { get; }
        IEnumerable<KeywordActivationModel> KeywordActivationModels { get; }

        /// <summary>
        /// In KeywordActivationModelHelper an unknown GUID throws
        /// UnknownKeywordActivationModelException rather than returning null.
        /// </summary>
        string GetEventGuidName(string guid);

        bool AreEqual(KeywordActivationModel model1, KeywordActivationModel model2);
        bool IsKeywordActivationModelInvalid(KeywordActivationModel keyword);
        bool IsKeywordActivationModelValid(KeywordActivationModel keyword);

        KeywordActivationModel Alexa { get; }
        KeywordActivationModel Cortana { get; }
        KeywordActivationModel Fukumaro { get; }
        KeywordActivationModel HeyCortana { get; }
        KeywordActivationModel Lenovo { get; }
        KeywordActivationModel NeLabi { get; }
        KeywordActivationModel Xiaole { get; }
        KeywordActivationModel Xiaomi { get; }
        KeywordActivationModel Xiaowei { get; }
    }
}

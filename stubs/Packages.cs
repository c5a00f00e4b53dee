// A plain stand-in for Unity's UI, TextMeshPro and PostProcessing packages, not their code:
// only the members that the scripts, the tests and the example call.
namespace UnityEngine.UI {
    public class Slider : MonoBehaviour {
        /// <summary>
        /// This is unclamped, where Unity's Slider clamps to its range.
        /// </summary>
        public float value;
    }
}

namespace TMPro {
    public class TextMeshProUGUI : UnityEngine.MonoBehaviour {
        public string text;
    }

    public class TMP_InputField : UnityEngine.MonoBehaviour {
        public string text;
    }
}

namespace UnityEngine.PostProcessing {
    public class PostProcessingModel {
        public bool enabled;
    }

    public class PostProcessingProfile : Object {
        public PostProcessingModel dithering = new PostProcessingModel(), vignette = new PostProcessingModel(),
            bloom = new PostProcessingModel(), colorGrading = new PostProcessingModel();
    }
}

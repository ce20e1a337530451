/*
 * Reacts to each slider move flagged by SLIDER by stepping the post-processing effects on this
 * object's volume, which are fetched once in Start. Each level from 4 down to 0 turns one effect
 * off or toggles the next one, then clears Change. Moving from 4 to 3 with Bloom on turns Bloom
 * off.
 */
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

public class Settings : MonoBehaviour
{
    private PostProcessVolume Camer;
    Bloom _Bloom;
    ColorGrading _ColorGrading;
    AmbientOcclusion _AmbientOcclusion;
    Vignette _Vignette;

    // Start is called before the first frame update
    void Start()
    {

        Camer = GetComponent<PostProcessVolume>();

        Camer.profile.TryGetSettings(out _Bloom);
        Camer.profile.TryGetSettings(out _ColorGrading);
        Camer.profile.TryGetSettings(out _AmbientOcclusion);
        Camer.profile.TryGetSettings(out _Vignette);

    }

    // Update is called once per frame
    void Update()
    {
        if (SLIDER.i == 4 && SLIDER.Change == true)
        {
            // The highest level switches Bloom on if it is off.
            if(!_Bloom.active) 
            {
                _Bloom.active = true;
            }
            SLIDER.Change = false;
        }

        if(SLIDER.i == 3 && SLIDER.Change == true)
        {          
                // If Bloom is on, it is switched off. Otherwise Ambient Occlusion is inverted.
                if (_Bloom.active)
                {
                    _Bloom.active = !_Bloom.active;
                }
                else
                {
                    _AmbientOcclusion.active = !_AmbientOcclusion.active;
                }
            SLIDER.Change = false;
        }

        // Level 2 turns Ambient Occlusion off if it is on; otherwise it inverts Color Grading.
        if (SLIDER.i == 2 && SLIDER.Change == true)
        {
            if (_AmbientOcclusion.active)
            {
                _AmbientOcclusion.active = !_AmbientOcclusion.active;
            }
            else
            {
                _ColorGrading.active = !_ColorGrading.active;
            }
            SLIDER.Change = false;
        }

        // Level 1 turns Color Grading off if it is on, and inverts Vignette every time.
        if (SLIDER.i == 1 && SLIDER.Change == true)
        {
            if(_ColorGrading.active)
            {
                _ColorGrading.active = !_ColorGrading.active;
            }     

            _Vignette.active = !_Vignette.active;
            SLIDER.Change = false;
        }

        // Level 0 only turns Vignette off.
        if (SLIDER.i == 0 && SLIDER.Change == true)
        {
            if (_Vignette.active)
            {
                _Vignette.active = !_Vignette.active;
            }
            SLIDER.Change = false;
        }
    }

}

namespace Orchid.RevitProject.Elements
{
    /// <summary>
    /// Side of a compound structure where a layer is placed.
    /// </summary>
    public enum LayerPlacement { Exterior, Interior }

    /// <summary>
    /// Initial color of a light.
    /// </summary>
    public enum InitialColor { Preset, Custom }

    /// <summary>
    /// Initial intensity of a light.
    /// </summary>
    public enum InitialIntensity { InitialFluxIntensity, InitialLuminousIntensity, InitialIlluminanceIntensity, InitialWattageIntensity }

    /// <summary>
    /// Loss factor of a light.
    /// </summary>
    public enum LossFactor { Basic, Advanced }
}

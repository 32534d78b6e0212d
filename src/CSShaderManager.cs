/*
 * Keeps one shared instance that looks up two shaders by name; both getters return null until
 * InitShader has run, and calling it again repeats both lookups.
 */
using UnityEngine;

public class CSShaderManager
{
    private static CSShaderManager instance = new CSShaderManager();
    private Shader unitAlphaShader;
    private Shader unitTextureShader;

    private CSShaderManager() {}

    public static CSShaderManager GetInstance()
    {
        return instance;
    }

    public void InitShader()
    {
        unitAlphaShader = Shader.Find("Custom/UnitAlpha");
        unitTextureShader = Shader.Find("Custom/UnitTexture");
    }

    public Shader GetUnitAlpahaShader()
    {
        return unitAlphaShader;
    }

    public Shader GetUnitTextureShader()
    {
        return unitTextureShader;
    }
}

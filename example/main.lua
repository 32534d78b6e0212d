local info, other = CSInfo(), CSInfo()
info.Location = "harbour"
print("CSInfo: Location set on one instance, read on another:", other.Location)

local shaders = CSShaderManager.GetInstance()
print("CSShaderManager: alpha shader before InitShader:", shaders:GetUnitAlpahaShader())
shaders:InitShader()
print("CSShaderManager: shaders after InitShader:", shaders:GetUnitAlpahaShader(), shaders:GetUnitTextureShader())
print("CustomUnityEvent:", CustomUnityEvent())

Player = {}

function Player:AfterInit(transform)
  print("AfterInit", transform)
end

function Player:Start(transform)
  print("Start", transform)
end

function Player:FixedUpdate()
  self.frames = (self.frames or 0) + 1
  print("FixedUpdate", self.frames)
end

function Player:OnPointerDown()
  print("OnPointerDown")
end

function Player:OnPointerUp()
  print("OnPointerUp")
end

namespace VeldaBex.Shared.MessageTranslator {
    internal partial class AFSMessage {
        
        public static string A12001019 {
            get {
                return Keys.GetString("A12001019");
            }
        }
        
        public static string A12001020 {
            get {
                return Keys.GetString("A12001020");
            }
        }
        
        public static string A12001021 {
            get {
                return Keys.GetString("A12001021");
            }
        }
        
        public static string A12001022 {
            get {
                return Keys.GetString("A12001022");
            }
        }
        
        public static string A12001023 {
            get {
                return Keys.GetString("A12001023");
            }
        }
        
        public static string A12001024 {
            get {
                return Keys.GetString("A12001024");
            }
        }
        
        public static string A12001025 {
            get {
                return Keys.GetString("A12001025");
            }
        }
        
        public static string A12001026 {
            get {
                return Keys.GetString("A12001026");
            }
        }
        
        public static string A12001027 {
            get {
                return Keys.GetString("A12001027");
            }
        }
        
        public static string A12001028 {
            get {
                return Keys.GetString("A12001028");
            }
        }
        
        public static string A12001029 {
            get {
                return Keys.GetString("A12001029");
            }
        }
        
        public static string A12001030 {
            get {
                return Keys.GetString("A12001030");
            }
        }
        
        public static string A12001031 {
            get {
                return Keys.GetString("A12001031");
            }
        }
        
        public static string A12001032 {
            get {
                return Keys.GetString("A12001032");
            }
        }
        
        public static string A12001033 {
            get {
                return Keys.GetString("A12001033");
            }
        }
        
        public static string A12001034 {
            get {
                return Keys.GetString("A12001034");
            }
        }
        
        public static string A12001100 {
            get {
                return Keys.GetString("A12001100");
            }
        }
        
        public static string A12001101 {
            get {
                return Keys.GetString("A12001101");
            }
        }
        
        public static string A12001102 {
            get {
                return Keys.GetString("A12001102");
            }
        }
        
        public static string A12001103 {
            get {
                return Keys.GetString("A12001103");
            }
        }
        
        public static string A12001104 {
            get {
                return Keys.GetString("A12001104");
            }
        }
        
        public static string A12001105 {
            get {
                return Keys.GetString("A12001105");
            }
        }
        
        public static string A12001106 {
            get {
                return Keys.GetString("A12001106");
            }
        }
        
        public static string A12001107 {
            get {
                return Keys.GetString("A12001107");
            }
        }
        
        public static string A12001108 {
            get {
                return Keys.GetString("A12001108");
            }
        }
        
        public static string A12001109 {
            get {
                return Keys.GetString("A12001109");
            }
        }
        
        public static string A12001110 {
            get {
                return Keys.GetString("A12001110");
            }
        }
        
        public static string A12001111 {
            get {
                return Keys.GetString("A12001111");
            }
        }
        
        public static string A12001113 {
            get {
                return Keys.GetString("A12001113");
            }
        }
        
        public static string A12001114 {
            get {
                return Keys.GetString("A12001114");
            }
        }
        
        public static string A12001115 {
            get {
                return Keys.GetString("A12001115");
            }
        }
        
        public static string A12001117 {
            get {
                return Keys.GetString("A12001117");
            }
        }
        
        public static string A12001118 {
            get {
                return Keys.GetString("A12001118");
            }
        }
        
        public static string A12001119 {
            get {
                return Keys.GetString("A12001119");
            }
        }
        
        public static string A12001120 {
            get {
                return Keys.GetString("A12001120");
            }
        }
        
        public static string A12001121 {
            get {
                return Keys.GetString("A12001121");
            }
        }
        
        public static string A12001122 {
            get {
                return Keys.GetString("A12001122");
            }
        }
        
        public static string A12001123 {
            get {
                return Keys.GetString("A12001123");
            }
        }
        
        public static string A12001129 {
            get {
                return Keys.GetString("A12001129");
            }
        }
        
        public static string A12001130 {
            get {
                return Keys.GetString("A12001130");
            }
        }
        
        public static string A12001200 {
            get {
                return Keys.GetString("A12001200");
            }
        }
        
        public static string A12001201 {
            get {
                return Keys.GetString("A12001201");
            }
        }
        
        public static string A12001202 {
            get {
                return Keys.GetString("A12001202");
            }
        }
        
        public static string A12001205 {
            get {
                return Keys.GetString("A12001205");
            }
        }
        
        public static string A12001208 {
            get {
                return Keys.GetString("A12001208");
            }
        }
        
        public static string A12001209 {
            get {
                return Keys.GetString("A12001209");
            }
        }
        
        public static string A12001210 {
            get {
                return Keys.GetString("A12001210");
            }
        }
        
        public static string A12001211 {
            get {
                return Keys.GetString("A12001211");
            }
        }
        
        public static string A12001212 {
            get {
                return Keys.GetString("A12001212");
            }
        }
        
        public static string A12001213 {
            get {
                return Keys.GetString("A12001213");
            }
        }
        
        public static string A12001214 {
            get {
                return Keys.GetString("A12001214");
            }
        }
        
        public static string A12001216 {
            get {
                return Keys.GetString("A12001216");
            }
        }
        
        public static string A12001217 {
            get {
                return Keys.GetString("A12001217");
            }
        }
        
        public static string A12001218 {
            get {
                return Keys.GetString("A12001218");
            }
        }
        
        public static string A12001219 {
            get {
                return Keys.GetString("A12001219");
            }
        }
        
        public static string A12001220 {
            get {
                return Keys.GetString("A12001220");
            }
        }
        
        public static string A12001221 {
            get {
                return Keys.GetString("A12001221");
            }
        }
        
        public static string A12001222 {
            get {
                return Keys.GetString("A12001222");
            }
        }
        
        public static string A12001223 {
            get {
                return Keys.GetString("A12001223");
            }
        }
        
        public static string A12001224 {
            get {
                return Keys.GetString("A12001224");
            }
        }
        
        public static string A12001225 {
            get {
                return Keys.GetString("A12001225");
            }
        }
        
        public static string A12001226 {
            get {
                return Keys.GetString("A12001226");
            }
        }
        
        public static string A12001227 {
            get {
                return Keys.GetString("A12001227");
            }
        }
        
        public static string A12001228 {
            get {
                return Keys.GetString("A12001228");
            }
        }
        
        public static string A12001229 {
            get {
                return Keys.GetString("A12001229");
            }
        }
        
        public static string A12001230 {
            get {
                return Keys.GetString("A12001230");
            }
        }
        
        public static string A12001231 {
            get {
                return Keys.GetString("A12001231");
            }
        }
        
        public static string A12001232 {
            get {
                return Keys.GetString("A12001232");
            }
        }
        
        public static string A12001233 {
            get {
                return Keys.GetString("A12001233");
            }
        }
        
        public static string A12001234 {
            get {
                return Keys.GetString("A12001234");
            }
        }
        
        public static string A12001235 {
            get {
                return Keys.GetString("A12001235");
            }
        }
        
        public static string A12001236 {
            get {
                return Keys.GetString("A12001236");
            }
        }
        
        public static string A12001237 {
            get {
                return Keys.GetString("A12001237");
            }
        }
        
        public static string A12001239 {
            get {
                return Keys.GetString("A12001239");
            }
        }
        
        public static string A12001240 {
            get {
                return Keys.GetString("A12001240");
            }
        }
        
        public static string A12001241 {
            get {
                return Keys.GetString("A12001241");
            }
        }
        
        public static string A12001242 {
            get {
                return Keys.GetString("A12001242");
            }
        }
        
        public static string A12001243 {
            get {
                return Keys.GetString("A12001243");
            }
        }
        
        public static string A12001244 {
            get {
                return Keys.GetString("A12001244");
            }
        }
        
        public static string A12001245 {
            get {
                return Keys.GetString("A12001245");
            }
        }
        
        public static string A12001248 {
            get {
                return Keys.GetString("A12001248");
            }
        }
        
        public static string A12001249 {
            get {
                return Keys.GetString("A12001249");
            }
        }
        
        public static string A12001300 {
            get {
                return Keys.GetString("A12001300");
            }
        }
        
        public static string A12001301 {
            get {
                return Keys.GetString("A12001301");
            }
        }
        
        public static string A12001302 {
            get {
                return Keys.GetString("A12001302");
            }
        }
        
        public static string A12001303 {
            get {
                return Keys.GetString("A12001303");
            }
        }
        
        public static string A12001304 {
            get {
                return Keys.GetString("A12001304");
            }
        }
        
        public static string A12001305 {
            get {
                return Keys.GetString("A12001305");
            }
        }
        
        public static string A12001306 {
            get {
                return Keys.GetString("A12001306");
            }
        }
        
        public static string A12001307 {
            get {
                return Keys.GetString("A12001307");
            }
        }
        
        public static string A12001308 {
            get {
                return Keys.GetString("A12001308");
            }
        }
        
        public static string A12001309 {
            get {
                return Keys.GetString("A12001309");
            }
        }
        
        public static string A12001310 {
            get {
                return Keys.GetString("A12001310");
            }
        }
        
        public static string A12001311 {
            get {
                return Keys.GetString("A12001311");
            }
        }
        
        public static string A12001312 {
            get {
                return Keys.GetString("A12001312");
            }
        }
        
        public static string A12001313 {
            get {
                return Keys.GetString("A12001313");
            }
        }
        
        public static string A12001314 {
            get {
                return Keys.GetString("A12001314");
            }
        }
        
        public static string A12001315 {
            get {
                return Keys.GetString("A12001315");
            }
        }
        
        public static string A12001318 {
            get {
                return Keys.GetString("A12001318");
            }
        }
        
        public static string A12001319 {
            get {
                return Keys.GetString("A12001319");
            }
        }
        
        public static string A12001320 {
            get {
                return Keys.GetString("A12001320");
            }
        }
        
        public static string A12001321 {
            get {
                return Keys.GetString("A12001321");
            }
        }
        
        public static string A12001322 {
            get {
                return Keys.GetString("A12001322");
            }
        }
        
        public static string A12001323 {
            get {
                return Keys.GetString("A12001323");
            }
        }
        
        public static string A12001324 {
            get {
                return Keys.GetString("A12001324");
            }
        }
        
        public static string A12001325 {
            get {
                return Keys.GetString("A12001325");
            }
        }
        
        public static string A12001326 {
            get {
                return Keys.GetString("A12001326");
            }
        }
        
        public static string A12001327 {
            get {
                return Keys.GetString("A12001327");
            }
        }
        
        public static string A12001328 {
            get {
                return Keys.GetString("A12001328");
            }
        }
        
        public static string A12001329 {
            get {
                return Keys.GetString("A12001329");
            }
        }
        
        public static string A12001330 {
            get {
                return Keys.GetString("A12001330");
            }
        }
        
        public static string A12001331 {
            get {
                return Keys.GetString("A12001331");
            }
        }
        
        public static string A12001332 {
            get {
                return Keys.GetString("A12001332");
            }
        }
        
        public static string A12001333 {
            get {
                return Keys.GetString("A12001333");
            }
        }
        
        public static string A12001334 {
            get {
                return Keys.GetString("A12001334");
            }
        }
        
        public static string A12001335 {
            get {
                return Keys.GetString("A12001335");
            }
        }
        
        public static string A12001336 {
            get {
                return Keys.GetString("A12001336");
            }
        }
        
        public static string A12001337 {
            get {
                return Keys.GetString("A12001337");
            }
        }
        
        public static string A12001338 {
            get {
                return Keys.GetString("A12001338");
            }
        }
        
        public static string A12001339 {
            get {
                return Keys.GetString("A12001339");
            }
        }
        
        public static string A12001340 {
            get {
                return Keys.GetString("A12001340");
            }
        }
        
        public static string A12001341 {
            get {
                return Keys.GetString("A12001341");
            }
        }
        
        public static string A12001342 {
            get {
                return Keys.GetString("A12001342");
            }
        }
        
        public static string A12001343 {
            get {
                return Keys.GetString("A12001343");
            }
        }
        
        public static string A12001344 {
            get {
                return Keys.GetString("A12001344");
            }
        }
        
        public static string A12001345 {
            get {
                return Keys.GetString("A12001345");
            }
        }
        
        public static string A12001346 {
            get {
                return Keys.GetString("A12001346");
            }
        }
        
        public static string A12001347 {
            get {
                return Keys.GetString("A12001347");
            }
        }
        
        public static string A12001348 {
            get {
                return Keys.GetString("A12001348");
            }
        }
        
        public static string A12001349 {
            get {
                return Keys.GetString("A12001349");
            }
        }
        
        public static string A12001350 {
            get {
                return Keys.GetString("A12001350");
            }
        }
        
        public static string A12001353 {
            get {
                return Keys.GetString("A12001353");
            }
        }
        
        public static string A12001354 {
            get {
                return Keys.GetString("A12001354");
            }
        }
        
        public static string A12001355 {
            get {
                return Keys.GetString("A12001355");
            }
        }
        
        public static string A12001356 {
            get {
                return Keys.GetString("A12001356");
            }
        }
        
        public static string A12001357 {
            get {
                return Keys.GetString("A12001357");
            }
        }
        
        public static string A12001358 {
            get {
                return Keys.GetString("A12001358");
            }
        }
        
        public static string A12001359 {
            get {
                return Keys.GetString("A12001359");
            }
        }
        
        public static string A12001362 {
            get {
                return Keys.GetString("A12001362");
            }
        }
        
        public static string A12001363 {
            get {
                return Keys.GetString("A12001363");
            }
        }
        
        public static string A12001364 {
            get {
                return Keys.GetString("A12001364");
            }
        }
        
        public static string A12001365 {
            get {
                return Keys.GetString("A12001365");
            }
        }
        
        public static string A12001366 {
            get {
                return Keys.GetString("A12001366");
            }
        }
        
        public static string A12001367 {
            get {
                return Keys.GetString("A12001367");
            }
        }
        
        public static string A12001368 {
            get {
                return Keys.GetString("A12001368");
            }
        }
        
        public static string A12001370 {
            get {
                return Keys.GetString("A12001370");
            }
        }
        
        public static string A12001371 {
            get {
                return Keys.GetString("A12001371");
            }
        }
        
        public static string A12001372 {
            get {
                return Keys.GetString("A12001372");
            }
        }
        
        public static string A12001373 {
            get {
                return Keys.GetString("A12001373");
            }
        }
        
        public static string A12001374 {
            get {
                return Keys.GetString("A12001374");
            }
        }
        
        public static string A12001375 {
            get {
                return Keys.GetString("A12001375");
            }
        }
        
        public static string A12001376 {
            get {
                return Keys.GetString("A12001376");
            }
        }
        
        public static string A12001377 {
            get {
                return Keys.GetString("A12001377");
            }
        }
        
        public static string A12001378 {
            get {
                return Keys.GetString("A12001378");
            }
        }
        
        public static string A12001379 {
            get {
                return Keys.GetString("A12001379");
            }
        }
        
        public static string A12001380 {
            get {
                return Keys.GetString("A12001380");
            }
        }
        
        public static string A12001381 {
            get {
                return Keys.GetString("A12001381");
            }
        }
        
        public static string A12001382 {
            get {
                return Keys.GetString("A12001382");
            }
        }
        
        public static string A12001383 {
            get {
                return Keys.GetString("A12001383");
            }
        }
        
        public static string A12001386 {
            get {
                return Keys.GetString("A12001386");
            }
        }
        
        public static string A12001387 {
            get {
                return Keys.GetString("A12001387");
            }
        }
        
        public static string A12001388 {
            get {
                return Keys.GetString("A12001388");
            }
        }
        
        public static string A12001389 {
            get {
                return Keys.GetString("A12001389");
            }
        }
        
        public static string A12001390 {
            get {
                return Keys.GetString("A12001390");
            }
        }
        
        public static string A12001391 {
            get {
                return Keys.GetString("A12001391");
            }
        }
        
        public static string A12001392 {
            get {
                return Keys.GetString("A12001392");
            }
        }
        
        public static string A12001393 {
            get {
                return Keys.GetString("A12001393");
            }
        }
        
        public static string A12001394 {
            get {
                return Keys.GetString("A12001394");
            }
        }
        
        public static string A12001395 {
            get {
                return Keys.GetString("A12001395");
            }
        }
        
        public static string A12001396 {
            get {
                return Keys.GetString("A12001396");
            }
        }
        
        public static string A12001397 {
            get {
                return Keys.GetString("A12001397");
            }
        }
        
        public static string A12002802 {
            get {
                return Keys.GetString("A12002802");
            }
        }
        
        public static string A12002803 {
            get {
                return Keys.GetString("A12002803");
            }
        }
        
        public static string A12001400 {
            get {
                return Keys.GetString("A12001400");
            }
        }
        
        public static string A12001401 {
            get {
                return Keys.GetString("A12001401");
            }
        }
        
        public static string A12001402 {
            get {
                return Keys.GetString("A12001402");
            }
        }
        
        public static string A12001403 {
            get {
                return Keys.GetString("A12001403");
            }
        }
        
        public static string A12001404 {
            get {
                return Keys.GetString("A12001404");
            }
        }
        
        public static string A12001405 {
            get {
                return Keys.GetString("A12001405");
            }
        }
        
        public static string A12001406 {
            get {
                return Keys.GetString("A12001406");
            }
        }
        
        public static string A12001407 {
            get {
                return Keys.GetString("A12001407");
            }
        }
        
        public static string A12001408 {
            get {
                return Keys.GetString("A12001408");
            }
        }
        
        public static string A12001409 {
            get {
                return Keys.GetString("A12001409");
            }
        }
        
        public static string A12001410 {
            get {
                return Keys.GetString("A12001410");
            }
        }
        
        public static string A12001411 {
            get {
                return Keys.GetString("A12001411");
            }
        }
        
        public static string A12001412 {
            get {
                return Keys.GetString("A12001412");
            }
        }
        
        public static string A12001413 {
            get {
                return Keys.GetString("A12001413");
            }
        }
        
        public static string A12001414 {
            get {
                return Keys.GetString("A12001414");
            }
        }
        
        public static string A12001415 {
            get {
                return Keys.GetString("A12001415");
            }
        }
        
        public static string A12001416 {
            get {
                return Keys.GetString("A12001416");
            }
        }
        
        public static string A12001417 {
            get {
                return Keys.GetString("A12001417");
            }
        }
        
        public static string A12001418 {
            get {
                return Keys.GetString("A12001418");
            }
        }
        
        public static string A12001419 {
            get {
                return Keys.GetString("A12001419");
            }
        }
        
        public static string A12001420 {
            get {
                return Keys.GetString("A12001420");
            }
        }
        
        public static string A12001421 {
            get {
                return Keys.GetString("A12001421");
            }
        }
        
        public static string A12001422 {
            get {
                return Keys.GetString("A12001422");
            }
        }
        
        public static string A12001423 {
            get {
                return Keys.GetString("A12001423");
            }
        }
        
        public static string A12001424 {
            get {
                return Keys.GetString("A12001424");
            }
        }
        
        public static string A12001425 {
            get {
                return Keys.GetString("A12001425");
            }
        }
        
        public static string A12001426 {
            get {
                return Keys.GetString("A12001426");
            }
        }
        
        public static string A12001427 {
            get {
                return Keys.GetString("A12001427");
            }
        }
        
        public static string A12001428 {
            get {
                return Keys.GetString("A12001428");
            }
        }
        
        public static string A12001429 {
            get {
                return Keys.GetString("A12001429");
            }
        }
        
        public static string A12001430 {
            get {
                return Keys.GetString("A12001430");
            }
        }
        
        public static string A12001431 {
            get {
                return Keys.GetString("A12001431");
            }
        }
        
        public static string A12001432 {
            get {
                return Keys.GetString("A12001432");
            }
        }
        
        public static string A12001433 {
            get {
                return Keys.GetString("A12001433");
            }
        }
        
        public static string A12001434 {
            get {
                return Keys.GetString("A12001434");
            }
        }
        
        public static string A12001435 {
            get {
                return Keys.GetString("A12001435");
            }
        }
        
        public static string A12001436 {
            get {
                return Keys.GetString("A12001436");
            }
        }
        
        public static string A12001437 {
            get {
                return Keys.GetString("A12001437");
            }
        }
        
        public static string A12001438 {
            get {
                return Keys.GetString("A12001438");
            }
        }
        
        public static string A12001439 {
            get {
                return Keys.GetString("A12001439");
            }
        }
        
        public static string A12001440 {
            get {
                return Keys.GetString("A12001440");
            }
        }
        
        public static string A12001441 {
            get {
                return Keys.GetString("A12001441");
            }
        }
        
        public static string A12001442 {
            get {
                return Keys.GetString("A12001442");
            }
        }
        
        public static string A12001443 {
            get {
                return Keys.GetString("A12001443");
            }
        }
        
        public static string A12001446 {
            get {
                return Keys.GetString("A12001446");
            }
        }
        
        public static string A12001447 {
            get {
                return Keys.GetString("A12001447");
            }
        }
        
        public static string A12001448 {
            get {
                return Keys.GetString("A12001448");
            }
        }
        
        public static string A12001449 {
            get {
                return Keys.GetString("A12001449");
            }
        }
        
        public static string A12001450 {
            get {
                return Keys.GetString("A12001450");
            }
        }
        
        public static string A12001451 {
            get {
                return Keys.GetString("A12001451");
            }
        }
        
        public static string A12001452 {
            get {
                return Keys.GetString("A12001452");
            }
        }
        
        public static string A12001453 {
            get {
                return Keys.GetString("A12001453");
            }
        }
        
        public static string A12001454 {
            get {
                return Keys.GetString("A12001454");
            }
        }
        
        public static string A12001455 {
            get {
                return Keys.GetString("A12001455");
            }
        }
        
        public static string A12001456 {
            get {
                return Keys.GetString("A12001456");
            }
        }
        
        public static string A12001457 {
            get {
                return Keys.GetString("A12001457");
            }
        }
        
        public static string A12001458 {
            get {
                return Keys.GetString("A12001458");
            }
        }
        
        public static string A12001459 {
            get {
                return Keys.GetString("A12001459");
            }
        }
        
        public static string A12001460 {
            get {
                return Keys.GetString("A12001460");
            }
        }
        
        public static string A12001461 {
            get {
                return Keys.GetString("A12001461");
            }
        }
        
        public static string A12001462 {
            get {
                return Keys.GetString("A12001462");
            }
        }
        
        public static string A12001463 {
            get {
                return Keys.GetString("A12001463");
            }
        }
        
        public static string A12001464 {
            get {
                return Keys.GetString("A12001464");
            }
        }
        
        public static string A12001465 {
            get {
                return Keys.GetString("A12001465");
            }
        }
        
        public static string A12001466 {
            get {
                return Keys.GetString("A12001466");
            }
        }
        
        public static string A12001467 {
            get {
                return Keys.GetString("A12001467");
            }
        }
        
        public static string A12001468 {
            get {
                return Keys.GetString("A12001468");
            }
        }
        
        public static string A12001469 {
            get {
                return Keys.GetString("A12001469");
            }
        }
        
        public static string A12001470 {
            get {
                return Keys.GetString("A12001470");
            }
        }
        
        public static string A12001471 {
            get {
                return Keys.GetString("A12001471");
            }
        }
        
        public static string A12001472 {
            get {
                return Keys.GetString("A12001472");
            }
        }
        
        public static string A12001473 {
            get {
                return Keys.GetString("A12001473");
            }
        }
        
        public static string A12001476 {
            get {
                return Keys.GetString("A12001476");
            }
        }
        
        public static string A12001477 {
            get {
                return Keys.GetString("A12001477");
            }
        }
        
        public static string A12001478 {
            get {
                return Keys.GetString("A12001478");
            }
        }
        
        public static string A12001479 {
            get {
                return Keys.GetString("A12001479");
            }
        }
        
        public static string A12001480 {
            get {
                return Keys.GetString("A12001480");
            }
        }
        
        public static string A12001481 {
            get {
                return Keys.GetString("A12001481");
            }
        }
        
        public static string A12001482 {
            get {
                return Keys.GetString("A12001482");
            }
        }
        
        public static string A12001483 {
            get {
                return Keys.GetString("A12001483");
            }
        }
        
        public static string A12001484 {
            get {
                return Keys.GetString("A12001484");
            }
        }
        
        public static string A12001485 {
            get {
                return Keys.GetString("A12001485");
            }
        }
        
        public static string A12001486 {
            get {
                return Keys.GetString("A12001486");
            }
        }
        
        public static string A12001487 {
            get {
                return Keys.GetString("A12001487");
            }
        }
        
        public static string A12001490 {
            get {
                return Keys.GetString("A12001490");
            }
        }
        
        public static string A12001491 {
            get {
                return Keys.GetString("A12001491");
            }
        }
        
        public static string A12001492 {
            get {
                return Keys.GetString("A12001492");
            }
        }
        
        public static string A12001493 {
            get {
                return Keys.GetString("A12001493");
            }
        }
        
        public static string A12001494 {
            get {
                return Keys.GetString("A12001494");
            }
        }
        
        public static string A12001495 {
            get {
                return Keys.GetString("A12001495");
            }
        }
        
        public static string A12001496 {
            get {
                return Keys.GetString("A12001496");
            }
        }
        
        public static string A12001497 {
            get {
                return Keys.GetString("A12001497");
            }
        }
        
        public static string A12001498 {
            get {
                return Keys.GetString("A12001498");
            }
        }
        
        public static string A12001499 {
            get {
                return Keys.GetString("A12001499");
            }
        }
        
        public static string A12002904 {
            get {
                return Keys.GetString("A12002904");
            }
        }
        
        public static string A12002909 {
            get {
                return Keys.GetString("A12002909");
            }
        }
        
        public static string A12002918 {
            get {
                return Keys.GetString("A12002918");
            }
        }
        
        public static string A12002919 {
            get {
                return Keys.GetString("A12002919");
            }
        }
        
        public static string A12001500 {
            get {
                return Keys.GetString("A12001500");
            }
        }
        
        public static string A12001501 {
            get {
                return Keys.GetString("A12001501");
            }
        }
        
        public static string A12001502 {
            get {
                return Keys.GetString("A12001502");
            }
        }
        
        public static string A12001503 {
            get {
                return Keys.GetString("A12001503");
            }
        }
        
        public static string A12001504 {
            get {
                return Keys.GetString("A12001504");
            }
        }
        
        public static string A12001505 {
            get {
                return Keys.GetString("A12001505");
            }
        }
        
        public static string A12001506 {
            get {
                return Keys.GetString("A12001506");
            }
        }
        
        public static string A12001507 {
            get {
                return Keys.GetString("A12001507");
            }
        }
        
        public static string A12001508 {
            get {
                return Keys.GetString("A12001508");
            }
        }
        
        public static string A12001509 {
            get {
                return Keys.GetString("A12001509");
            }
        }
        
        public static string A12001510 {
            get {
                return Keys.GetString("A12001510");
            }
        }
        
        public static string A12001511 {
            get {
                return Keys.GetString("A12001511");
            }
        }
        
        public static string A12001512 {
            get {
                return Keys.GetString("A12001512");
            }
        }
        
        public static string A12001513 {
            get {
                return Keys.GetString("A12001513");
            }
        }
        
        public static string A12001514 {
            get {
                return Keys.GetString("A12001514");
            }
        }
        
        public static string A12001515 {
            get {
                return Keys.GetString("A12001515");
            }
        }
        
        public static string A12001516 {
            get {
                return Keys.GetString("A12001516");
            }
        }
        
        public static string A12001517 {
            get {
                return Keys.GetString("A12001517");
            }
        }
        
        public static string A12001518 {
            get {
                return Keys.GetString("A12001518");
            }
        }
        
        public static string A12001521 {
            get {
                return Keys.GetString("A12001521");
            }
        }
        
        public static string A12001524 {
            get {
                return Keys.GetString("A12001524");
            }
        }
        
        public static string A12001525 {
            get {
                return Keys.GetString("A12001525");
            }
        }
        
        public static string A12001528 {
            get {
                return Keys.GetString("A12001528");
            }
        }
        
        public static string A12001529 {
            get {
                return Keys.GetString("A12001529");
            }
        }
        
        public static string A12001530 {
            get {
                return Keys.GetString("A12001530");
            }
        }
        
        public static string A12001533 {
            get {
                return Keys.GetString("A12001533");
            }
        }
        
        public static string A12001534 {
            get {
                return Keys.GetString("A12001534");
            }
        }
        
        public static string A12001535 {
            get {
                return Keys.GetString("A12001535");
            }
        }
        
        public static string A12001536 {
            get {
                return Keys.GetString("A12001536");
            }
        }
    }
}

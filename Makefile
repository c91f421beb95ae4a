MCS = mcs -r:System.Web.dll -r:bin/cms.dll

bin/cms.dll: src/*.cs
	mkdir -p bin
	mcs -t:library -r:System.Web.dll -out:$@ $^
bin/CacheTest.exe: tests/CacheTest.cs bin/cms.dll
	$(MCS) -out:$@ $<
bin/Example.exe: example/Example.cs bin/cms.dll
	$(MCS) -out:$@ $<

test: bin/CacheTest.exe
	mono $<
example: bin/Example.exe
	mono $< $(ARGS)
.PHONY: test example

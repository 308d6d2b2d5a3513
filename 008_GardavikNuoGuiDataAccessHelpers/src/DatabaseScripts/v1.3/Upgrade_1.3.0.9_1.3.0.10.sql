-- No schema change from 1.3.0.9 to 1.3.0.10.
SELECT COUNT(*) FROM Version;
